/*
 * Reads and writes little-endian integers and byte strings on an inner stream, and can scan
 * backwards for a four-byte signature. Reads go through Fill into the shared _buffer and every
 * write reuses that buffer, so calls on one instance must not overlap.
 */
namespace Rebex.IO.Compression
{
	#region Imports

    using System;
	using System.IO;
	using System.Text;

	#endregion

	internal class ZipBinaryReader : BaseStream
	{
		#region Field

		/// <summary>
		/// Lower bound for the search buffer; Search enlarges _buffer to at least this size and
		/// keeps it.
		/// </summary>
		private const int MinBufferLengthForSearch = 65536 - 256;

		#endregion

		#region Constructor

        public ZipBinaryReader(Stream inner, bool leaveOpen) : base(inner, leaveOpen)
		{
			// Eight bytes cover the largest fixed-size value written, an Int64.
			_buffer = new byte[8];
		}

		#endregion

		#region Methods

        public ushort ReadUInt16()
		{
            Fill(2);
            return (ushort)(_buffer[0] | (_buffer[1] << 8));
		}
        public uint ReadUInt32()
		{
            Fill(4);
			return _buffer[0] | ((uint) _buffer[1] << 8) | ((uint) _buffer[2] << 16) | ((uint)_buffer[3] << 24);
		}
        public long ReadInt64()
		{
            // The low half is read first because C# evaluates operands left to right; bytes 01 00
            // 00 00 02 00 00 00 give 0x0000000200000001.
            return ReadUInt32() | ((long)ReadUInt32() << 32);
		}
        public void WriteUInt16(ushort c)
		{
			_buffer[0] = (byte)c;
			_buffer[1] = (byte)(c >> 8);
			
			_inner.Write(_buffer, 0, 2);
		}
        public void WriteUInt32(uint c)
		{
			_buffer[0] = (byte)c;
			_buffer[1] = (byte)(c >> 8);
			_buffer[2] = (byte)(c >> 16);
			_buffer[3] = (byte)(c >> 24);

			_inner.Write(_buffer, 0, 4);
		}
        public void WriteInt64(long c)
        {
            _buffer[0] = (byte)c;
            _buffer[1] = (byte)(c >> 8);
            _buffer[2] = (byte)(c >> 16);
            _buffer[3] = (byte)(c >> 24);
            _buffer[4] = (byte)(c >> 32);
            _buffer[5] = (byte)(c >> 40);
            _buffer[6] = (byte)(c >> 48);
            _buffer[7] = (byte)(c >> 56);

            _inner.Write(_buffer, 0, 8);
        }

        /// <summary>
        /// Decodes with Encoding.Default.
        /// </summary>
        public string ReadString(out byte[] data, int length)
        {
            return ReadString(out data, length, Encoding.Default);
        }
        /// <summary>
        /// Also returns the raw bytes, so callers can decode them again with another encoding. A
        /// zero length gives null data and an empty string without reading.
        /// </summary>
        public string ReadString(out byte[] data, int length, Encoding encoding)
        {
            if (length == 0)
            {
                data = null;
                return String.Empty;
            }

            data = new byte[length];

            Fill(data, 0, length);

            return encoding.GetString(data, 0, length);
        }

        /// <summary>
        /// Finds the last occurrence of a little-endian four-byte pattern at or before endOfSearch,
        /// looking back at most sizeOfSearch bytes. It returns the offset with the stream
        /// positioned just after the match, or -1.
        /// </summary>
        public long Search(uint pattern, long endOfSearch, long sizeOfSearch)
        {
            _inner.Seek(endOfSearch, SeekOrigin.Begin);

            // The four bytes at endOfSearch are tested first, and a match there returns at once.
            uint current = ReadUInt32();
            if (pattern == current)
            {
                return endOfSearch;
            }

            if (_buffer.Length < MinBufferLengthForSearch)
            {
                _buffer = new byte[MinBufferLengthForSearch];
            }

            while (sizeOfSearch > 0)
            {
                // Chunks move toward the start; e.g. endOfSearch 100000, size 70000 and a
                // 65280-byte buffer scan offsets 34720 to 99999, then 30000 to 34719.
                long chunkSize = Math.Min(_buffer.Length, sizeOfSearch);

                if (endOfSearch > chunkSize)
                {
                    endOfSearch -= chunkSize;
                    sizeOfSearch -= chunkSize;
                }
                else
                {
                    // Near the stream start, the chunk is cut to what lies before endOfSearch and
                    // the search ends after it.
                    chunkSize = endOfSearch;
                    endOfSearch = 0L;
                    sizeOfSearch = 0L;
                }
                _inner.Seek(endOfSearch, SeekOrigin.Begin);
                Fill((int) chunkSize);
                
                for (int i = ((int) chunkSize) - 1; i >= 0; i--)
                {
                    // Shifting in each earlier byte as the low byte keeps current equal to the
                    // little-endian value starting at offset i, even across chunk boundaries.
                    current <<= 8;
                    current |= this._buffer[i];
                    if (pattern == current)
                    {
                        endOfSearch += i;
                        _inner.Seek(endOfSearch + 4, SeekOrigin.Begin);
                        return endOfSearch;
                    }
                }
            }

            return -1L;
        }

		#endregion
	}
}
