using Rebex.IO;

namespace Rebex.Net
{
	/// <summary>
	/// Provides notification of directory entries (usually in response to a <see cref="Sftp.GetList(string)"/> call).
	/// </summary>
	/// <remarks>
	/// <para>The event arguments contains all information about a single directory entry (file or directory) return by <see cref="Sftp.ListItemReceived"/>.</para>
	/// <para>
	/// <see cref="SftpItem"/> instances are sent to the client application are not guaranteed to be
	/// valid outside the event handler - the objects may be changed after the event handler returns.
	/// </para>
	/// </remarks>
	/// <seealso cref="Sftp.ListItemReceived"/>
	public class SftpListItemReceivedEventArgs : ListItemReceivedEventArgs
	{
		/// <summary>
		/// Gets the directory entry.
		/// </summary>
		/// <value>
		/// An <see cref="SftpItem"/> object containing information about the <see cref="IO.FileSystemItem"/>.
		/// </value>
		public new SftpItem Item
		{
			get { return (SftpItem)base.Item; }
		}


		/// <summary>
		/// Reuses the base Ignored flag to mark the first entry of a listing.
		/// </summary>
		internal bool FirstEntry
		{
			get { return base.Ignored; }
		}

		/// <summary>
		/// Reuses the base Aborted flag to mark the last entry of a listing.
		/// </summary>
		internal bool LastEntry
		{
			get { return base.Aborted; }
		}


		/// <summary>
		/// Initializes a new instance of the <b>SftpListItemReceivedEventArgs</b> class.
		/// </summary>
		/// <param name="rawLine">Raw status string of the directory entry (as returned by the server).</param>
		/// <param name="item"><see cref="SftpItem"/> object representing the entry.</param>
		public SftpListItemReceivedEventArgs(string rawLine, SftpItem item)
			: base(rawLine, item)
		{
		}


		internal SftpListItemReceivedEventArgs(string rawLine, SftpItem item, object tag)
			: base(rawLine, item, tag)
		{
		}
	}
}
