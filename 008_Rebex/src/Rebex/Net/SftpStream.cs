using System;
using System.IO;

using Rebex.IO;

namespace Rebex.Net
{
	/// <summary>
	/// Provides a <see cref="Stream"/> implementation for accessing file on a SSH server.
	/// </summary>
	internal class SftpStream : StreamExt
	{
		/// <summary>
		/// Gets the default maximum size of an individual SFTP packet.
		/// </summary>
		public const int DefaultMaxBlockSize = 65536;

		/// <summary>
		/// The <see cref="Sftp"/> object associated with this stream.
		/// </summary>
		private readonly SftpCore _sftp;

		/// <summary>
		/// The handle to an open remote file.
		/// </summary>
		private SftpHandle _handle;

		/// <summary>
		/// The maximum size of an individual SFTP reply packet.
		/// </summary>
		private readonly int _maxBlockSize;

		/// <summary>
		/// Current offset in file.
		/// </summary>
		private long _offset;

		/// <summary>
		/// Open file mode.
		/// </summary>
		private SftpOpenMode _mode;

		/// <summary>
		/// Checks if the stream is in valid state.
		/// </summary>
		private void CheckState()
		{
			// A null handle marks the stream as closed. OnClosing sets it to null after closing
			// the remote file.
			if (_handle == null)
				throw new ObjectDisposedException("SftpStream");
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SftpStream"/> class.
		/// </summary>
		/// <param name="sftp">The <see cref="Sftp"/> object associated with this stream.</param>
		/// <param name="handle">The SFTP remote file handle.</param>
		/// <param name="maxBlockSize">The maximum size of an individual SFTP packet.</param>
		/// <param name="mode">The <see cref="SftpOpenMode"/> under which the remote file was opened.</param>
		internal SftpStream(SftpCore sftp, SftpHandle handle, SftpOpenMode mode, int maxBlockSize)
		{
			if (sftp == null)
				throw new ArgumentNullException("sftp");
			if (handle == null)
				throw new ArgumentNullException("handle");

			_sftp = sftp;
			_handle = handle;
			_mode = mode;
			_maxBlockSize = maxBlockSize;
		}

		/// <summary>
		/// This emulates append for servers that ignore the append flag. The position is placed at
		/// the current remote size, and the Append bit is set, which turns off seeking from then
		/// on.
		/// </summary>
		internal void SimulateAppendMode()
		{
			_offset = _sftp.FStat(_handle, FxpAttributeFlags.SSH_FILEXFER_ATTR_SIZE, true, null).Length;
			_mode |= SftpOpenMode.Append;
		}

		/// <summary>
		/// When overridden in a derived class, gets a value indicating whether the current stream supports reading.
		/// </summary>
		public override bool CanRead
		{
			get
			{
				CheckState();
				if ((_mode & SftpOpenMode.Read) != 0)
					return true;
				else
					return false;
				
			}
		}

		/// <summary>
		/// When overridden in a derived class, gets a value indicating whether the current stream supports seeking.
		/// </summary>
		public override bool CanSeek
		{
			get 
			{
				CheckState();
				// With Append set, the file size can change under the stream, so positions are
				// treated as meaningless.
				if ((_mode & SftpOpenMode.Append) != 0)
					return false;
				else
					return true;
			}
		}

		/// <summary>
		/// When overridden in a derived class, gets a value indicating whether the current stream supports writing.
		/// </summary>
		public override bool CanWrite
		{
			get
			{
				CheckState();
				if ((_mode & SftpOpenMode.Write) != 0)
					return true;
				else
					return false;
			}
		}

		/// <summary>
		/// When overridden in a derived class, clears all buffers for this stream and causes any buffered data to be written to the underlying device.
		/// </summary>
		public override void Flush()
		{
			// Every Write call sends its data to the server immediately, so there is nothing left
			// to flush.
			CheckState();
			// no buffering, so nothing to do
		}

		/// <summary>
		/// When overridden in a derived class, gets the length in bytes of the stream.
		/// </summary>
		public override long Length
		{
			get
			{
				CheckState();
				if ((_mode & SftpOpenMode.Append) != 0)
					throw new InvalidOperationException("Stream is not seekable.");
				// Each call makes a round trip to the server, so the length is never cached.
				return _sftp.FStat(_handle, FxpAttributeFlags.SSH_FILEXFER_ATTR_SIZE, true, null).Length;
			}
		}

		/// <summary>
		/// When overridden in a derived class, gets or sets the position within the current stream.
		/// </summary>
		public override long Position
		{
			get
			{
				CheckState();
				if ((_mode & SftpOpenMode.Append) != 0)
					throw new InvalidOperationException("Stream is not seekable.");
				return _offset;
			}
			set
			{
				CheckState();
				Seek(value, SeekOrigin.Begin);
			}
		}

		/// <summary>
		/// When overridden in a derived class, reads a sequence of bytes from the current stream and advances the position within the stream by the number of bytes read.
		/// </summary>
		public override int Read(byte[] buffer, int offset, int count)
		{
			CheckState();

			if (buffer == null)
				throw new ArgumentNullException("buffer", "Buffer cannot be null.");
			if (offset < 0)
				throw Messages.CreateArgumentOutOfRangeException("offset", offset, "Argument is out of range of valid values.");
			if (count < 0)
				throw Messages.CreateArgumentOutOfRangeException("count", count, "Argument is out of range of valid values.");
			if (buffer.Length - offset < count)
				throw new ArgumentException("Invalid offset.");

			if ((_mode & SftpOpenMode.Read) == 0)
				throw new InvalidOperationException("Stream is not readable.");

			int oldOffset = offset;
			while (count > 0)
			{
				// Each request asks for at most _maxBlockSize bytes. For example, with the default
				// 65536, a 200000-byte read is split into four requests.
				int cb = Math.Min(count, _maxBlockSize);
				byte[] cbRead = _sftp.Read(_handle, _offset, cb, null);
				// A null result means end of file. An empty result also ends the loop.
				if ((cbRead == null) || (cbRead.Length == 0))
					break;

				cbRead.CopyTo(buffer, offset);
				// The position advances by the bytes actually returned, which can be fewer than
				// requested.
				_offset += cbRead.Length;
				offset += cbRead.Length;
				count -= cbRead.Length;
			}

			return (offset - oldOffset);
		}

		/// <summary>
		/// When overridden in a derived class, sets the position within the current stream.
		/// </summary>
		public override long Seek(long offset, SeekOrigin origin)
		{
			CheckState();
			if ((_mode & SftpOpenMode.Append) != 0)
				throw new InvalidOperationException("Stream is not seekable.");

			long newOffset = 0;
			switch (origin)
			{
				case SeekOrigin.Begin:
					newOffset = offset;
					break;

				case SeekOrigin.Current:
					newOffset = _offset + offset;
					break;

				case SeekOrigin.End:
					// Seeking from the end costs an FSTAT round trip to get the current length.
					newOffset = this.Length + offset;
					break;

				default:
					throw Messages.CreateArgumentOutOfRangeException("origin", origin, "Argument is out of range of valid values.");
			}

			// Seeking past the end is allowed. Only negative positions are rejected.
			if (newOffset >= 0)
				_offset = newOffset;
			else
				throw FileUtil.CreateIOException("An attempt was made to move the position before the beginning of the stream.");

			return _offset;
		}

		/// <summary>
		/// When overridden in a derived class, sets the length of the current stream.
		/// </summary>
		public override void SetLength(long value)
		{
			CheckState();
			if ((_mode & SftpOpenMode.Append) != 0)
				throw new InvalidOperationException("Stream is not seekable.");
			if ((_mode & SftpOpenMode.Write) == 0)
				throw new InvalidOperationException("Stream is not writable.");

			SftpAttributes attrs = new SftpAttributes();
			attrs.Size = value;
			// Only Size is set, so the server is asked to change just the file length. The stream
			// position is left as it is.
			_sftp.FSetStat(_handle, attrs, null);
		}

		/// <summary>
		/// When overridden in a derived class, writes a sequence of bytes to the current stream and advances the position within this stream by the number of bytes written.
		/// </summary>
		public override void Write(byte[] buffer, int offset, int count)
		{
			CheckState();

			if (buffer == null)
				throw new ArgumentNullException("buffer", "Buffer cannot be null.");
			if (offset < 0)
				throw Messages.CreateArgumentOutOfRangeException("offset", offset, "Argument is out of range of valid values.");
			if (count < 0)
				throw Messages.CreateArgumentOutOfRangeException("count", count, "Argument is out of range of valid values.");
			if (buffer.Length - offset < count)
				throw new ArgumentException("Invalid offset.");

			if ((_mode & SftpOpenMode.Write) == 0)
				throw new InvalidOperationException("Stream is not writable.");

			while (count > 0)
			{
				int cb = Math.Min(count, _maxBlockSize);
				// The position is advanced by the full chunk size with no reply size to check, so
				// any failure is left to _sftp.Write to report.
				_sftp.Write(_handle, _offset, buffer, offset, cb, null);
				_offset += cb;
				offset += cb;
				count -= cb;
			}
		}

		/// <summary>
		/// Releases the resources used by the <see cref="SftpStream"/> class except for garbage in its finalizer.
		/// </summary>
		protected override void OnClosing()
		{
			base.OnClosing();

			if (_handle != null)
			{
				// The handle is cleared after closing, so a repeated close does nothing and later
				// calls fail in CheckState.
				_sftp.Close(_handle, true, null);
				_handle = null;
			}
		}

	}
}
