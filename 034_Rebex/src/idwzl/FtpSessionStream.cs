/*
 * Forwards each stream call to an inner stream and ties an Ftp session's life to it. Close closes
 * the inner stream and then always disconnects the session. Read, Write and Close turn a caught
 * FtpException into whatever ocsct returns; all other members pass exceptions through unchanged.
 */
using System.IO;
using Rebex.Net;

namespace idwzl
{
	internal class FtpSessionStream : Stream
	{
		private readonly Stream innerStream;

		private readonly Ftp ftp;

		public override int Read(byte[] buffer, int offset, int count)
		{
			try
			{
				return innerStream.Read(buffer, offset, count);
			}
			catch (FtpException ex)
			{
				// Throws the exception that ocsct returns instead of the one caught.
				throw ex.ocsct();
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
				throw ex.ocsct();
			}
		}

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

		public override void SetLength(long length)
		{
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
				throw ex.ocsct();
			}
			finally
			{
				// Runs even when closing the inner stream throws, so the session is disconnected
				// in every case.
				ftp.Disconnect();
			}
		}

		public FtpSessionStream(Stream stream, Ftp ftp)
		{
			innerStream = stream;
			this.ftp = ftp;
		}
	}
}
