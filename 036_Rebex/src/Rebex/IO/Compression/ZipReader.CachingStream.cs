using System;
using System.IO;

namespace Rebex.IO.Compression
{
    /// <summary>
    /// Provides stream that allows already read data to be pushed back.
    /// </summary>
    internal class CachingStream : LittleEndianStream
    {
		private int _cacheOffset;
		private int _cacheCount;

		public CachingStream(Stream inner, bool leaveOpen)
			: base(inner, leaveOpen)
		{
        }

        public void PushBack(uint value)
		{
			// use seek when the underlying stream supports it
			if (CanSeek)
			{
				// A seekable stream simply rewinds; the value argument is ignored in that case.
				Seek(-4, SeekOrigin.Current);
				return;
			}

			// use the cache otherwise
			var buffer = new byte[4];
			// Bytes are written little-endian so a later ReadUInt32 returns the same value.
			buffer[0] = (byte)value;
			buffer[1] = (byte)(value >> 8);
			buffer[2] = (byte)(value >> 16);
			buffer[3] = (byte)(value >> 24);
			PushBack(buffer, 0, 4);
        }

        public virtual void PushBack(byte[] buffer, int offset, int count)
		{
			// nothing to push back
			if (count == 0)
				return;

			// use seek when the underlying stream supports it
			if (CanSeek)
			{
				Seek(-count, SeekOrigin.Current);
				return;
			}

			// use the cache otherwise
			if (_cacheCount + count > _buffer.Length)
			{
				// allocate new buffer:
				//   1) copy specified buffer
				//   2) copy remains of the old buffer

				var extended = new byte[_cacheCount + count];
				Array.Copy(buffer, offset, extended, 0, count);
				Array.Copy(_buffer, _cacheOffset, extended, count, _cacheCount);

				_buffer = extended;
				_cacheOffset = 0;
				_cacheCount = _buffer.Length;
			}
			else
			{
				// shift data in buffer if needed
				if (count > _cacheOffset)
				{
					// copy remains of the buffer to its end
					Array.Copy(_buffer, _cacheOffset, _buffer, _buffer.Length - _cacheCount, _cacheCount);
					_cacheOffset = _buffer.Length - _cacheCount;
				}

				// copy specified buffer to the buffer
				Array.Copy(buffer, offset, _buffer, _cacheOffset - count, count);
				_cacheOffset -= count;
				_cacheCount += count;
			}
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			// when cache is available, use it first
			if (_cacheCount > 0)
			{
				// Only cached bytes are returned while any remain, even if fewer than requested.
				int retval = Math.Min(_cacheCount, count);
				Array.Copy(_buffer, _cacheOffset, buffer, offset, retval);
				_cacheOffset += retval;
				_cacheCount -= retval;
				return retval;
			}

			// standard read
			return base.Read(buffer, offset, count);
		}

		/// <summary>
		/// Scans for either signature, sliding a 4-byte window one byte at a time; bytes after a
		/// match are pushed back.
		/// </summary>
		public bool Find(uint signature1, uint signature2, out uint signature)
		{
			// read first int value
			if (!TryReadUInt32(out signature))
				return false;

			// compare with signature
			if (signature == signature1 || signature == signature2)
				return true;

			// ensure sufficient buffer length
			if (_buffer.Length < MinBufferLengthForSearch)
				_buffer = new byte[MinBufferLengthForSearch];

			// find signature using byte-by-byte search
			while (true)
			{
				// read buffered data
				var read = TryReadFull(_buffer, 0, _buffer.Length);

				// no data has been read, return
				if (read == 0)
					return false;

				// search through buffer
				for (int i = 0; i < read; i++)
				{
					// shift by one byte
					signature = signature >> 8;

					// insert buffered byte as the highest byte
					signature = signature | ((uint)_buffer[i] << 24);

					// signature found
					if (signature == signature1 || signature == signature2)
					{
						// put back residual data
						i++;
						PushBack(_buffer, i, read - i);
						return true;
					}
				}
			}
		}
    }
}
