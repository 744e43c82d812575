/*
 * Wraps an inner handle with its path and the transfer counts that FileSystemEventProxy reports
 * when the handle is closed.
 */
using Rebex.IO;

namespace Rebex.Net.Servers
{
	internal class StorageHandle : SSC
	{
		private readonly SSC inner;
		private readonly string fullPath;
		public long BytesWritten;
		/// <summary>
		/// Stays null until the first Read, so a handle that is never read raises no download
		/// event.
		/// </summary>
		public long? BytesRead;
		public bool IsNew;

		public StorageHandle(SSC inner, string fullPath, bool isNew)
		{
			this.inner = inner;
			this.fullPath = fullPath;
			IsNew = isNew;
		}

		public SSC Inner => inner;

		public string FullPath => fullPath;
	}
}
