/*
 * Each DoTransfer call reads up to UploadBufferLength bytes from the stream and hands them to
 * Send, returning -1 once the stream is exhausted.
 */
using System.IO;

namespace Rebex.Net
{
	/// <exclude/>
	internal class FtpDataUpload : FtpData
	{
		public FtpDataUpload(Ftp ftp, Stream stream, int uploadBufferLength) : base(ftp, stream, uploadBufferLength, FtpTransferState.Uploading)
		{
		}

		protected override int DoTransfer()
		{
			int got = _stream.Read(_array, 0, UploadBufferLength);

			if (got == 0)
			{
				// end of upload
				return -1;
			}

			return Send(_array, got);
		}
	}
}
