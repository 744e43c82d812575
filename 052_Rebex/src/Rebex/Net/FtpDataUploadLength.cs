/*
 * Uploads at most a given byte count from the stream, one buffer per DoTransfer call, returning -1
 * when the count or the stream runs out.
 */
using System.IO;

namespace Rebex.Net
{
	/// <exclude/>
	internal class FtpDataUploadLength : FtpData
	{
		long _length;

		public FtpDataUploadLength(Ftp ftp, Stream stream, int uploadBufferLength, long length) : base(ftp, stream, uploadBufferLength, FtpTransferState.Uploading)
		{
			_length = length;
		}
		
		protected override int DoTransfer()
		{
			if (_length == 0)
			{
				// end of upload
				return -1;
			}

			int got;

			// Each read asks for no more than the bytes still owed, so 10000 left with a 4096
			// buffer requests 4096, 4096, then 1808.
			if (_length > UploadBufferLength)
			{
				got = UploadBufferLength;
			}
			else
			{
				got = (int) _length;
			}

			got = _stream.Read(_array, 0, got);

			if (got == 0)
			{
				// end of upload
				return -1;
			}

			_length -= (long) got;

			return Send(_array, got);
		}
	}
}
