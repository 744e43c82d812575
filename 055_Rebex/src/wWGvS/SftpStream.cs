/*
 * Exposes a remote file, opened over an SFTP session, as a Stream that reads and writes in blocks
 * of at most 64 KB at a position the client tracks itself. Read and Write send requests at that
 * offset through the session and then advance it, while Length, SetLength and seeking from the end
 * query or set the file size through the handle. The handle doubles as the open flag: Close nulls
 * it, and every member that calls CheckDisposed then throws. Once SeekToEnd adds Append to the
 * mode, the positioning members throw and only sequential writing from the end remains.
 */
using System;
using System.IO;

namespace wWGvS
{
	class SftpStream : Stream
	{
		// public

		public override void Close()
		{
			// Repeated calls are harmless because the handle is nulled after the first close.
			if (_handle != null)
			{
				_sftp.CloseHandle(_handle, true); // CloseFile
				_handle = null;
			}
		}

		public override bool CanRead
		{
			get
			{
				CheckDisposed();
				return (_mode & Rebex.Net.SftpOpenMode.Read) != 0;
			}
		}
		
		public override bool CanSeek
		{
			get
			{
				CheckDisposed();
				// Append mode, whether passed to the constructor or added by SeekToEnd, turns off
				// every positioning member.
				return (_mode & Rebex.Net.SftpOpenMode.Append) == 0;
			}
		}
		
		public override bool CanWrite
		{
			get
			{
				CheckDisposed();
				return (_mode & Rebex.Net.SftpOpenMode.Write) != 0;
			}
		}

		public override void Flush()
		{
			CheckDisposed();
		}

		/// <summary>
		/// Gets the length in bytes of the stream.
		/// </summary>
		public override long Length
		{
			get
			{
				CheckDisposed();
				if ((_mode & Rebex.Net.SftpOpenMode.Append) != 0)
					throw new InvalidOperationException("Stream is not seekable.");

				// Each read of Length asks the server for the current size, so it reflects writes
				// made since and costs a round trip.
				Rebex.Net.SftpItem item = _sftp.GetHandleAttributes(_handle, Rebex.Net.FxpAttributeFlags.SSH_FILEXFER_ATTR_SIZE, true);
				return item.Size;
			}
		}
		
		public override long Position
		{
			set
			{ 
				CheckDisposed();
				Seek(value, SeekOrigin.Begin);
			}

			get
			{
				CheckDisposed();
				if ((_mode & Rebex.Net.SftpOpenMode.Append) != 0)
					throw new InvalidOperationException("Stream is not seekable.");

				return _offset;
			}
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			CheckDisposed();
			if ((_mode & Rebex.Net.SftpOpenMode.Append) != 0)
				throw new InvalidOperationException("Stream is not seekable.");

			long n = 0L;

			switch (origin)
			{
				case SeekOrigin.Begin:
					n = offset;
					break;
				case SeekOrigin.Current:
					n = this._offset + offset;
					break;
				case SeekOrigin.End:
					n = this.Length + offset;
					break;
				default:
					throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("origin", origin, "Argument is out of range of valid values."); // CheckEnum
			}

			// Positions past the end are accepted and only a negative result is refused. With the
			// position at 100, Seek(-30, Current) gives 70, while Seek(-200, Current) throws and
			// leaves 100 in place.
			if (n >= 0)
			{
				_offset = n;
			}
			else
			{
				throw new IOException("An attempt was made to move the position before the beginning of the stream.");
			}

			return _offset;
		}

		public override void SetLength(long value)
		{
			CheckDisposed();
			if ((_mode & Rebex.Net.SftpOpenMode.Append) != 0)
				throw new InvalidOperationException("Stream is not seekable.");
			if ((_mode & Rebex.Net.SftpOpenMode.Write) == 0)
				throw new InvalidOperationException("Stream is not writable.");

			Rebex.Net.SftpAttributes attrs = new Rebex.Net.SftpAttributes();
			attrs.Size = value;
			// Only the size attribute is sent; the current position is left as is, even if it now
			// lies past the new end.
			_sftp.SetHandleAttributes(_handle, attrs); // SetHandleAttributes
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			CheckDisposed();

			if (buffer == null)
				throw new ArgumentNullException("buffer", "Buffer cannot be null.");
			if (offset < 0)
				throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("offset", offset, "Argument is out of range of valid values."); // CheckArgumentOutOfRange
			if (count < 0)
				throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("count", count, "Argument is out of range of valid values."); // CheckArgumentOutOfRange
			
			// check sum
			if (buffer.Length - offset < count)
				throw new ArgumentException("Invalid offset.");

			if ((_mode & Rebex.Net.SftpOpenMode.Read) == 0)
				throw new InvalidOperationException("Stream is not readable.");

			int start = offset;
			while (count > 0)
			{
				// A request for 150000 bytes goes out as 65536, 65536 and 18928, and a short reply
				// leaves the rest to be asked for on the next pass.
				int blockLength = Math.Min(count, 64 * 1024);
				byte[] data = _sftp.ReadData(_handle, this._offset, blockLength); // ReadHandle
				// An empty reply means end of file, so the method returns fewer bytes than asked,
				// possibly zero.
				if (data.Length == 0)
					break;

				data.CopyTo(buffer, offset);
				this._offset += data.Length;
				offset += data.Length;
				count -= data.Length;
			}

			return offset - start;
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			CheckDisposed();

			if (buffer == null)
				throw new ArgumentNullException("buffer", "Buffer cannot be null.");
			if (offset < 0)
				throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("offset", offset, "Argument is out of range of valid values."); // CheckArgumentOutOfRange
			if (count < 0)
				throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("count", count, "Argument is out of range of valid values."); // CheckArgumentOutOfRange

			// check sum
			if (buffer.Length - offset < count)
				throw new ArgumentException("Invalid offset.");

			if ((_mode & Rebex.Net.SftpOpenMode.Write) == 0)
				throw new InvalidOperationException("Stream is not writable.");

			while (count > 0)
			{
				int blockLength = Math.Min(count, 64 * 1024);
				_sftp.WriteData(_handle, _offset, buffer, offset, blockLength); // WriteHandle
				// The offset advances by the full block requested, without reading any result back
				// from WriteData.
				_offset += blockLength;
				offset += blockLength;
				count -= blockLength;
			}
		}

		/// <summary>
		/// Releases the unmanaged resources used by the Stream and optionally
		/// releases the managed resources.
		/// </summary>
		/// <param name="disposing">
		/// true to release both managed and unmanaged resources; false to release
		/// only unmanaged resources.
		/// </param>
		protected override void Dispose(bool disposing) 
		{
 			base.Dispose(disposing);
			// The remote handle is closed only when disposing is true, after the base class has
			// done its own cleanup.
			if (disposing)
				Close();
		}

		// internal

		private readonly SftpSession _sftp;
		
		private long _offset;
		private SftpHandle _handle;
		private Rebex.Net.SftpOpenMode _mode;

		private void CheckDisposed()
		{
			if (_handle == null)
				throw new ObjectDisposedException("SftpStream");
		}

		/// <summary>
		/// The mode decides whether reading, writing and positioning are allowed; a null session or
		/// handle is refused here, so a null handle later always means the stream was closed.
		/// </summary>
		internal SftpStream(SftpSession sftp, SftpHandle handle, Rebex.Net.SftpOpenMode mode)
		{
			if (sftp == null)
				throw new ArgumentNullException("sftp");
			if (handle == null)
				throw new ArgumentNullException("handle");

			_sftp = sftp;
			_handle = handle;
			_mode = mode;
		}

		internal void SeekToEnd()
		{
			// Takes the size from the server once, then sets Append, so Seek, Position, Length and
			// SetLength throw while Write carries on from that end offset.
			Rebex.Net.SftpItem item = _sftp.GetHandleAttributes(_handle, Rebex.Net.FxpAttributeFlags.SSH_FILEXFER_ATTR_SIZE, true);
			_offset = item.Size;
			_mode |= Rebex.Net.SftpOpenMode.Append;
		}
	}
}
