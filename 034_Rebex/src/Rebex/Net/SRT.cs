using System.IO;

namespace Rebex.Net
{
	// Stream wrapper that disconnects the Ftp object on close.
	internal class SRT: Stream
	{
		// Inner stream used to do all the work.
		private readonly Stream inner;

		// Ftp object - for disconnect.
		private readonly Ftp ftp;

		// Creates a wrapper stream.
		public SRT(Stream inner, Ftp ftp)
		{
			this.inner = inner;
			this.ftp = ftp;
		}

		//
		// Stream overrides
		//

		// read
		public override int Read(byte[] buffer, int offset, int count)
		{
			try {
				return inner.Read(buffer, offset, count);
			} catch (FtpException ex) {
				// FtpExceptions are turned by TC before leaving this wrapper.
				throw ex.TC();
			}
		}

		// write
		public override void Write(byte[] buffer, int offset, int count)
		{
			try {
				inner.Write(buffer, offset, count);
			} catch (FtpException ex) {
				throw ex.TC();
			}
		}

		// provide CanRead
		public override bool CanRead { get { return inner.CanRead; } }

		// provide CanWrite
		public override bool CanWrite { get { return inner.CanWrite; } }

		// provide CanSeek
		public override bool CanSeek { get { return inner.CanSeek; } }

		// calculate Length
		public override long Length { get { return inner.Length; } }

		// provide Position
		public override long Position { get { return inner.Position; } set { inner.Position = value; } }

		// set length of the file
		public override void SetLength(long length) { inner.SetLength(length); }

		// Stream: seek
		public override long Seek(long offset, SeekOrigin origin) { return inner.Seek(offset, origin); }

		// Stream: flush
		public override void Flush() { inner.Flush(); }

		public override void Close()
		{
			try {
				inner.Close();

			} catch (FtpException ex) {
				throw ex.TC();
			} finally {
				// Disconnects even when the inner close throws.
				ftp.Disconnect();
			}
		}
	}
}
