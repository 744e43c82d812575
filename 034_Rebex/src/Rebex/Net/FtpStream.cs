using System;
using System.IO;

namespace Rebex.Net
{
	/// <summary>
	/// Stream wrapper that converts FtpException through KE on reads, writes and close. Everything
	/// else is passed straight through.
	/// </summary>
	internal class FtpStream : Stream
	{
		private readonly Stream _stream;
		private readonly Ftp _ftp;

		public FtpStream(Stream stream, Ftp ftp)
		{
			_stream = stream;
			_ftp = ftp;
		}

		/// <summary>
		/// Reads up to <i>count</i> bytes into <i>buffer</i> starting at <i>offset</i>.
		/// </summary>
		/// <param name="buffer">Target buffer.</param>
		/// <param name="offset">Index in buffer where reading should start.</param>
		/// <param name="count">Maximum number of bytes to be read.</param>
		/// <returns>The total number of bytes read into the buffer</returns>
		public override int Read(byte[] buffer, int offset, int count)
		{
			try
			{
				return _stream.Read(buffer, offset, count);
			}
			catch (FtpException ex)
			{
				throw ex.KE();
			}
		}

		/// <summary>
		/// Writes <i>count</i> bytes of data stored in <i>buffer</i> starting at <i>offset</i>
		/// to the underlying stream.
		/// </summary>
		/// <param name="buffer">Buffer to read data from.</param>
		/// <param name="offset">Start index in buffer.</param>
		/// <param name="count">Number of bytes to write</param>
		public override void Write(byte[] buffer, int offset, int count)
		{
			try
			{
				_stream.Write(buffer, offset, count);
			}
			catch (FtpException ex)
			{
				throw ex.KE();
			}
		}

		/// <summary>
		/// Indicates whether the stream supports reading.
		/// </summary>
		public override bool CanRead => _stream.CanRead;

		/// <summary>
		/// Indicates whether the stream supports writing.
		/// </summary>
		public override bool CanWrite => _stream.CanWrite;

		/// <summary>
		/// Indicates whether the stream supports changing the read/write position inside the stream.
		/// </summary>
		public override bool CanSeek => _stream.CanSeek;

		/// <summary>
		/// Gets the length in bytes of the stream (data connection).
		/// </summary>
		public override long Length => _stream.Length;

		/// <summary>
		/// Gets or sets the current position within the stream (data connection).
		/// </summary>
		public override long Position {
			get { return _stream.Position; }
			set { _stream.Position = value; }
		}

		/// <summary>
		/// Sets the length of the underlying stream.
		/// </summary>
		/// <param name="length">New length of the stream.</param>
		public override void SetLength(long length) => _stream.SetLength(length);

		/// <summary>
		/// Sets the <see cref="Position">position</see> within the stream to the given value, relative to the origin.
		/// </summary>
		/// <param name="offset">New relative position within the stream.</param>
		/// <param name="origin">Determines where seek position is counted from.</param>
		/// <returns>Returns new value of the <see cref="Position">current position within the stream</see>.</returns>
		public override long Seek(long offset, SeekOrigin origin) => _stream.Seek(offset, origin);

		/// <summary>
		/// Clears all buffers for this stream and causes any buffered data to be written the the underlying device.
		/// </summary>
		public override void Flush() => _stream.Flush();

		/// <summary>
		/// Closes the current stream and releases any resources (such as sockets and file handles)
		/// associated with the current stream.
		/// </summary>
		public override void Close()
		{
			try
			{
				_stream.Close();
			}
			catch (FtpException ex)
			{
				throw ex.KE();
			}
			finally
			{
				// Disconnect runs even when closing the inner stream throws. Its result is
				// ignored.
				var lockError = _ftp.Disconnect();
			}
		}
	}
}
