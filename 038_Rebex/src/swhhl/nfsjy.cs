/*
 * Holds a file stream that is opened either in the constructor or on the first qpnmd call, which
 * caches it. Opening also seeks past skipLength bytes from the opened position. bssxo closes
 * whatever stream is held.
 */
using System.IO;

namespace swhhl
{

	/// <summary>
	/// Provides utility methods for lazy opening of a file.
	/// </summary>
	internal class nfsjy
	{
		readonly FileMode mode;
		readonly FileAccess access;
		readonly FileShare share;

		readonly string path;
		readonly long skipLength;
		Stream currentStream;
		yvppi.oudhl openOptions;

		private Stream openStream()
		{
			var workingStream = yvppi.rlwcf(path, mode, access, share, openOptions);

			if (skipLength > 0) {
				bool success = false;
				// If the seek throws, the new stream is closed before the exception propagates, so
				// its handle is not left open.
				try {
					workingStream.Seek(skipLength, SeekOrigin.Current);
					success = true;
				} finally {
					if (!success)
						workingStream.Close();
				}
			}

			return workingStream;
		}

		public nfsjy(string fileName, FileMode fileMode, FileAccess fileAccess, FileShare fileShare, long pureLength, bool createOnDispatch, yvppi.oudhl options)
		{
			openOptions = options;
			mode = fileMode;
			access = fileAccess;
			share = fileShare;

			path = fileName;
			skipLength = pureLength;
			if (!createOnDispatch) {
				currentStream = openStream();
			}
		}

		/// <summary>
		/// The given stream is used as it is: no path is stored and no bytes are skipped.
		/// </summary>
		public nfsjy(Stream stream)
		{
			currentStream = stream;
		}

		public Stream qpnmd()
		{
			if (currentStream == null) {
				currentStream = openStream();
			}
			return currentStream;
		}

		public void bssxo()
		{
			if (currentStream != null) {
				currentStream.Close();
			}
		}
	}

}
