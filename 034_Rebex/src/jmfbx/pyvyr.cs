using System.IO;
using System.Net.Sockets;
using Rebex;
using Rebex.Net;

#pragma warning disable 1591
namespace jmfbx
{
	// Stream wrapper that rethrows FtpException from the inner stream and disconnects the owning client on close.
	internal class pyvyr : Stream
	{
		// underlying stream
		private readonly Stream innerStream;
		// reference to an FTP client used to open this stream
		private readonly Ftp client;

		public override int Read(byte[] buffer, int offset, int count)
		{
			try
			{
				return innerStream.Read(buffer, offset, count);
			}
			catch (FtpException ex)
			{
				// Rethrows the value returned by dzdpa rather than the caught exception, so
				// callers see that exception's type and details.
				throw ex.dzdpa();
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
				throw ex.dzdpa();
			}
		}

		public override bool CanRead
		{
			get { return innerStream.CanRead; }
		}

		public override bool CanWrite
		{
			get { return innerStream.CanWrite; }
		}

		public override bool CanSeek
		{
			get { return innerStream.CanSeek; }
		}

		public override long Length
		{
			get { return innerStream.Length; }
		}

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

		/// <summary>
		/// The finally block disconnects the client even when closing the inner stream throws, so a
		/// caller cannot keep a session after this stream ends.
		/// </summary>
		public override void Close()
		{
			try
			{
				innerStream.Close();
			}
			catch (FtpException ex)
			{
				// A failure while closing the inner stream is reported the same way as read and
				// write failures.
				throw ex.dzdpa();
			}
			finally
			{
				// force the parent FTP client to disconnect
				client.Disconnect();
			}
		}

		/// <summary>
		/// Both arguments are stored as given and used without a null check.
		/// </summary>
		public pyvyr(Stream stream, Ftp ftp)
		{
			innerStream = stream;
			client = ftp;
		}
	}
}
#pragma warning restore 1591
