// Written from its callers (the authorizing file system DAM in InternalIOProvider.cs, which raises
// the path authorization and transfer events through FileServer.KD, LD and GD): no file declares
// these event arguments or the file server of the PX line in the shape they call.
using System;

namespace Rebex.Net.Servers
{
	/// <summary>
	/// Asks whether a user may perform an operation on a path. Access is granted unless a handler
	/// calls Deny.
	/// </summary>
	public class PathAccessAuthorizationEventArgs : EventArgs
	{
		private readonly Core.ServerUser user;

		private readonly string path;

		private readonly FileSystemOperation action;

		private bool allowed;

		internal PathAccessAuthorizationEventArgs(Core.ServerUser user, string path, FileSystemOperation action)
		{
			this.user = user;
			this.path = path;
			this.action = action;
			allowed = true;
		}

		public Core.ServerUser User => user;

		public string UserName => user.Name;

		/// <summary>
		/// The path as the user sees it, below the user's virtual root.
		/// </summary>
		public string Path => path;

		public FileSystemOperation Action => action;

		public void Allow()
		{
			allowed = true;
		}

		public void Deny()
		{
			allowed = false;
		}

		/// <summary>
		/// Whether access is granted.
		/// </summary>
		internal bool V => allowed;
	}

	/// <summary>
	/// Reports a file downloaded or uploaded by a user, with the bytes moved.
	/// </summary>
	public class FileTransferredEventArgs : EventArgs
	{
		private readonly Core.ServerUser user;

		private readonly string path;

		private readonly string protocol;

		private readonly long bytesTransferred;

		internal FileTransferredEventArgs(Core.ServerUser user, string path, string protocol, long bytesTransferred)
		{
			this.user = user;
			this.path = path;
			this.protocol = protocol;
			this.bytesTransferred = bytesTransferred;
		}

		public Core.ServerUser User => user;

		public string Path => path;

		public string Protocol => protocol;

		public long BytesTransferred => bytesTransferred;
	}
}

namespace Rebex.Net.Servers.Core
{
	/// <summary>
	/// A server whose users' file systems raise the path authorization and file transfer events.
	/// </summary>
	public class FileServer : Server
	{
		public event EventHandler<PathAccessAuthorizationEventArgs> PathAccessAuthorization;

		public event EventHandler<FileTransferredEventArgs> FileDownloaded;

		public event EventHandler<FileTransferredEventArgs> FileUploaded;

		internal void KD(PathAccessAuthorizationEventArgs e)
		{
			EventHandler<PathAccessAuthorizationEventArgs> handler = PathAccessAuthorization;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		internal void LD(FileTransferredEventArgs e)
		{
			EventHandler<FileTransferredEventArgs> handler = FileDownloaded;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		internal void GD(FileTransferredEventArgs e)
		{
			EventHandler<FileTransferredEventArgs> handler = FileUploaded;
			if (handler != null)
			{
				handler(this, e);
			}
		}
	}
}
