using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Collections;
using Rebex.Net;
using Rebex.IO;
using Rebex;
using LOG = Rebex.LogLevel;

namespace Rebex.Net
{
	/// <summary>
	///   <para>Stream that splits received FTP directory listing into lines.</para>
	/// </summary>
	/// <remarks>
	///   <para>
	/// Each line is passed to the list item received event (if registered),
	/// which can ignore the line or abort the listing.
	/// Accepted lines are added to the list of lines.
	///   </para>
	/// </remarks>
	class FtpListingStream : MemoryStream
	{
		readonly Ftp ftp;
		readonly Encoding encoding;

		private readonly FtpListingType listingType;
		private readonly ArrayList lines;

		private bool IsAborted;

		public FtpListingStream(Ftp ftp, FtpListingType type, ArrayList lines)
		{
			this.ftp = ftp;
			if (this.ftp != null)
				this.encoding = this.ftp.RR();
			else
				this.encoding = Encoding.Default;
			this.listingType = type;
			this.lines = lines;
		}

		/// <summary>
		///   <para>Gets a value indicating whether the listing was aborted.</para>
		/// </summary>       
		public bool IsDirectoryListingAborted
		{
			get { return IsAborted; }
		}

		private static int FindLineEnd(byte[] buffer, int offset, int count)
		{
			for (int i = 0; i < count; i++)
			{
				int pos = offset + i;
				if (buffer[pos] == '\n')
					return pos;
			}
			return -1;
		}


		/// <summary>
		/// Returns false once the listing is aborted. If the event handler sets Ignored, item and
		/// ftpItem are set to null so the line is dropped.
		/// </summary>
		protected bool Validate(ref string item, ref FtpItem ftpItem)
		{
			if (IsAborted)
				return false;

			// fire event with new item
			if (this.ftp != null)
			{
				if (this.ftp.KO == true)
				{
					FtpListItemReceivedEventArgs data = new FtpListItemReceivedEventArgs(listingType, item, ftpItem);
					this.ftp.JO(data);
					IsAborted = data.Aborted;

					// ignore item if required
					if (data.Ignored == true)
					{
						item = null;
						ftpItem = null;
					}
				}
			}

			return true;
		}

		public virtual void Add(string item)
		{
			// Empty lines are skipped before any event is raised.
			if (item.Length == 0)
				return;

			FtpItem ftpItem = null;

			if (Validate(ref item, ref ftpItem) == false)
				return;

			if (item != null)
				lines.Add(item);
		}

		void Add(byte[] buffer, int index, int count)
		{
			if (IsAborted)
				return;

			bool _IsEndLine = false;

			// Trailing CR and LF are removed before decoding.
			while (count > 0 && !_IsEndLine)
			{
				byte ch = buffer[index + count - 1];
				if (ch == 10 || ch == 13)
					count--;
				else
					_IsEndLine = true;
			}

			string item = encoding.GetString(buffer, index, count);

			if (ftp != null)
				ftp.LQ(LOG.Info, "Info", "Item: {0}", item);

			Add(item);
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			if (IsAborted)
				return;

			// The stream's own contents hold an unfinished line from the previous write, which is
			// completed by this write's first newline.
			if (base.Length > 0)
			{
				int last = FindLineEnd(buffer, offset, count);
				if (last < 0)
				{
					base.Write(buffer, offset, count);
					return;
				}
				int n = last - offset;
				base.Write(buffer, offset, n);
				count -= n + 1;
				offset = last + 1;
				Add(base.GetBuffer(), 0, (int)base.Length);
				base.SetLength(0);
			}
			while (true)
			{
				// Find end of next line
				int _lineEnd = FindLineEnd(buffer, offset, count);
				if (_lineEnd < 0)
				{
					// incomplete line, keep it in the buffer
					base.Write(buffer, offset, count);

					return;
				}
				// Retrieve line from buffer
				int len = _lineEnd - offset;
				Add(buffer, offset, len);
				count -= len + 1;
				offset = _lineEnd + 1;
			}
		}

		/// <summary>
		/// Disposing sends a final line that had no newline.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing == true)
				FlushRemaining();

			base.Dispose(disposing);
		}

		private void FlushRemaining()
		{
			if (IsAborted)
				return;

			// Get rest of listing if exists
			Add(base.GetBuffer(), 0, (int)base.Length);
			base.SetLength(0);
		}
	}
}
