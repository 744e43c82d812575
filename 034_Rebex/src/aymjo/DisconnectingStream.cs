/*
 * Passes every Stream member straight to an inner stream. Read, Write and Close catch an
 * FtpException and throw the exception that ex.wrtyg() returns in its place. Close also
 * disconnects the given Ftp session every time, so closing this stream ends that session as well.
 */
using System.IO;
using Rebex.Net;

namespace aymjo
{
	internal class DisconnectingStream : Stream
	{
		private readonly Stream innerStream;

		private readonly Ftp ftp;

		public override bool CanRead => innerStream.CanRead;

		public override bool CanWrite => innerStream.CanWrite;

		public override bool CanSeek => innerStream.CanSeek;

		public override long Length => innerStream.Length;

		public override long Position
		{
			get
			{
				return innerStream.Position;
			}
			set
			{
				innerStream.Position = value;
			}
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			try
			{
				return innerStream.Read(buffer, offset, count);
			}
			catch (FtpException ex)
			{
				// The thrown exception is the one wrtyg returns, so its stack trace starts here
				// and not at the failure inside the inner stream.
				throw ex.wrtyg();
			}
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			try
			{
				innerStream.Write(buffer, offset, count);
			}
			catch (FtpException ex)
			{
				throw ex.wrtyg();
			}
		}

		public override void SetLength(long length)
		{
			// SetLength, Seek and Flush pass exceptions through unchanged.
			innerStream.SetLength(length);
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			return innerStream.Seek(offset, origin);
		}

		public override void Flush()
		{
			innerStream.Flush();
		}

		public override void Close()
		{
			try
			{
				innerStream.Close();
			}
			catch (FtpException ex)
			{
				throw ex.wrtyg();
			}
			finally
			{
				// Runs even when the inner Close throws; if Disconnect throws too, its exception
				// replaces the one from Close.
				ftp.Disconnect();
			}
		}

		public DisconnectingStream(Stream baseStream, Ftp ftp)
		{
			innerStream = baseStream;
			this.ftp = ftp;
		}
	}
}
