using Rebex.IO;

namespace Rebex.Net
{
	/// <summary>
	/// Provides data for events that are raised while traversing a directory tree.
	/// </summary>
	public class FtpTraversingEventArgs : TraversingEventArgs
	{
		/// <summary>
		/// Internal so that only the library raises traversal events with these arguments.
		/// </summary>
		internal FtpTraversingEventArgs(TraversingState state, jmfbx.nrxaq path)
			: base(state, path)
		{
		}
	}
}
