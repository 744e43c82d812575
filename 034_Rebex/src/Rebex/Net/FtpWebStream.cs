/*
 * Wraps an FTP data stream so that the FtpExceptions it throws from Read, Write and Close come out
 * as WebExceptions. All other calls pass straight through to the inner stream. Closing the wrapper
 * also disconnects the Ftp object that owns the transfer.
 */
using System.IO;

namespace Rebex.Net
{
	/// <summary>
	/// data stream wrapper that converts exceptions to WebException and disconnect the Ftp when stream closes
	/// </summary>
	internal class FtpWebStream : Stream
	{
		private readonly Stream _stream;
		private readonly Ftp _ftp;

		#region implemented members

		public override int Read(byte[] buffer, int offset, int count)
		{
			try
			{
				return _stream.Read(buffer, offset, count);
			} catch (FtpException e)
			{
				// Only FtpException is converted; other exceptions pass through unchanged.
				throw e.ToWebException();
			}
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			try
			{
				_stream.Write(buffer, offset, count);
			} catch (FtpException e)
			{
				throw e.ToWebException();
			}
		}

		#endregion

		#region overridden properties

		public override bool CanRead => _stream.CanRead;
		public override bool CanWrite => _stream.CanWrite;
		public override bool CanSeek => _stream.CanSeek;

		public override long Length => _stream.Length;

		public override long Position
		{
			get => _stream.Position;
			set => _stream.Position = value;
		}

		#endregion

		#region delegated functionality

		public override void SetLength(long length)
		{
			_stream.SetLength(length);
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			return _stream.Seek(offset, origin);
		}

		public override void Flush()
		{
			_stream.Flush();
		}

		#endregion

		public override void Close()
		{
			try
			{
				_stream.Close();
			} catch (FtpException e)
			{
				throw e.ToWebException();
			} finally
			{
				// Runs even when closing the inner stream throws, so the control connection is
				// always disconnected.
				_ftp.Disconnect();
			}
		}

		public FtpWebStream(Stream stream, Ftp ftp)
		{
			_stream = stream;
			_ftp = ftp;
		}
	}
}
