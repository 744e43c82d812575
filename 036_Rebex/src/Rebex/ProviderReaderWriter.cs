namespace Rebex
{
	using System;
	using System.Text;

	/// <summary>
	/// "Provider" endian capable reader. Actually here the "provider" is whoever asks for a specified endianity, i.e.
	/// generally who asks for: LE: PKZIP; BE: GZip.
	/// </summary>
	internal class ProviderReaderWriter : ProviderReader2
	{
		/// <summary>
		/// Minimal size of the buffer used when searching for a signature.
		/// </summary>
		protected const int SearchBufferLength = 65280;

		/// <summary>
		/// Prepares and initializes readers.
		/// </summary>
		/// <param name="input">Input stream.</param>
		/// <param name="leaveOpen">Leave the provided stream open after this stream is disposed.</param>
		public ProviderReaderWriter(System.IO.Stream input, bool leaveOpen)
			: base(input, leaveOpen)
		{
			// support for primitive reading/writing
			m_buffer = new byte[8];
		}

		// --------------------------------------------------------------------
		// Reading
		// --------------------------------------------------------------------

		/// <summary>
		/// Reads an unsigned 16-bit integer.
		/// </summary>
		/// <returns>16-bit unsigned integer.</returns>
		public ushort ReadWord()
		{
			Read(2);
			// Little-endian: the first byte is the low byte.
			return (ushort)(m_buffer[0] | m_buffer[1] << 8);
		}

		/// <summary>
		/// Read signed 32-bit integer from the buffer.
		/// </summary>
		/// <param name="p">Byte array buffer with number.</param>
		/// <returns>32-bit integer.</returns>
		public static int ReadLong(byte[] p)
		{
			// Little-endian; the result is signed, so callers cast to uint when the top bit may be
			// set.
			return p[0] | p[1] << 8 | p[2] << 16 | p[3] << 24;
		}

		/// <summary>
		/// Reads an unsigned 32-bit integer.
		/// </summary>
		/// <returns>32-bit unsigned integer.</returns>
		public uint ReadDword()
		{
			Read(4);
			return (uint)ReadLong(m_buffer);
		}

		/// <summary>
		/// Reads an unsigned 32-bit integer.
		/// </summary>
		/// <param name="value">32-bit unsigned integer.</param>
		/// <returns><c>True</c> when the value has been read correctly.</returns>
		public bool TryReadDword(out uint value)
		{
			// Unlike ReadDword this does not throw at end of stream; a short read reports false
			// with value 0.
			if (ReadUpTo(m_buffer, 0, 4) != 4)
			{
				value = 0;
				return false;
			}
			value = (uint)ReadLong(m_buffer);
			return true;
		}

		/// <summary>
		/// Merges two unsigned 32-bit integers.
		/// </summary>
		/// <param name="low">Unsigned 32-bit integer.</param>
		/// <param name="high">Another unsigned 32-bit integer.</param>
		/// <returns>64-bit integer consisting from the two 32-bit parts.</returns>
		public static long MergeIntegers(uint low, uint high)
		{
			// The low word comes first in the stream; the two ReadDword calls in ReadDDword run
			// left to right, which gives that order.
			return (long)(low | ((ulong)high << 32));
		}

		/// <summary>
		/// Reads a signed 64-bit integer.
		/// </summary>
		/// <returns>64-bit signed integer.</returns>
		public long ReadDDword()
		{
			return MergeIntegers(ReadDword(), ReadDword());
		}

		/// <summary>
		/// Writes the unsigned 16-bit integer to the stream.
		/// </summary>
		/// <param name="value">16-bit unsigned integer.</param>
		public void WriteWord(ushort value)
		{
			m_buffer[0] = (byte)value;
			m_buffer[1] = (byte)(value >> 8);

			Write(m_buffer, 0, 2);
		}

		/// <summary>
		/// Writes the unsigned 32-bit integer to the stream.
		/// </summary>
		/// <param name="value">32-bit unsigned integer.</param>
		public void WriteDword(uint value)
		{
			m_buffer[0] = (byte)value;
			m_buffer[1] = (byte)(value >> 8);
			m_buffer[2] = (byte)(value >> 16);
			m_buffer[3] = (byte)(value >> 24);

			Write(m_buffer, 0, 4);
		}

		/// <summary>
		/// Writes the 64-bit integer to the stream.
		/// </summary>
		/// <param name="value">64-bit integer.</param>
		public void WriteDDword(long value)
		{
			m_buffer[0] = (byte)value;
			m_buffer[1] = (byte)(value >> 8);
			m_buffer[2] = (byte)(value >> 16);
			m_buffer[3] = (byte)(value >> 24);
			m_buffer[4] = (byte)(value >> 32);
			m_buffer[5] = (byte)(value >> 40);
			m_buffer[6] = (byte)(value >> 48);
			m_buffer[7] = (byte)(value >> 56);

			Write(m_buffer, 0, 8);
		}

		/// <summary>
		/// Reads the string from the stream, its length must be known.
		/// </summary>
		/// <param name="bytes">Stores read bytes to double-check the encoding.</param>
		/// <param name="length">String length.</param>
		/// <param name="encoding">Encoding of the string.</param>
		/// <returns>Decoded string.</returns>
		public string ReadString(out byte[] bytes, int length, Encoding encoding)
		{
			if (length == 0)
			{
				// Zero length gives an empty string and a null byte array, not an empty one.
				bytes = null;
				return string.Empty;
			}

			bytes = new byte[length];
			ReadFully(bytes, 0, length);
			return encoding.GetString(bytes, 0, length);
		}

		/// <summary>
		/// Reads a string from the stream using the managed buffer.
		/// </summary>
		/// <param name="length">String length.</param>
		/// <param name="encoding">Encoding of the string.</param>
		/// <returns>Decoded string.</returns>
		public string ReadString(int length, Encoding encoding)
		{
			if (length == 0)
				return string.Empty;

			// The managed buffer grows to the longest string read and stays that size.
			if (m_buffer.Length < length)
				m_buffer = new byte[length];

			ReadFully(m_buffer, 0, length);
			return encoding.GetString(m_buffer, 0, length);
		}

		// --------------------------------------------------------------------
		// Locating specified signature
		// --------------------------------------------------------------------

		/// <summary>
		/// Locates given signature at or before the specified offset, searching backwards.
		/// </summary>
		/// <param name="sign">Signature to locate.</param>
		/// <param name="read">Offset in the stream where the search starts.</param>
		/// <param name="len">Maximum number of bytes before the offset to search for the signature within.</param>
		/// <returns>Offset of the signature, or -1 when not found.</returns>
		public long LocateSignature(uint sign, long read, long len)
		{
			//
			// We're going to look for the signature from the end of the file towards its start, to prevent possible
			// confusions between signature contained in the file's comment and THE signature.
			//

			Seek(read, System.IO.SeekOrigin.Begin);
			// The four bytes at the start offset are checked first; they also seed the rolling
			// window used below.
			uint tmp = ReadDword();
			if (sign == tmp)
				return read;

			if (m_buffer.Length < SearchBufferLength)
				m_buffer = new byte[SearchBufferLength];

			while (len > 0)
			{
				// Chunks move backwards from the start offset; when fewer bytes remain before it
				// than one chunk, the last chunk runs down to offset 0 and the search ends.
				long chunk = Math.Min((long)m_buffer.Length, len);
				if (read > chunk)
				{
					read -= chunk;
					len -= chunk;
				}
				else
				{
					chunk = read;
					read = 0;
					len = 0;
				}

				Seek(read, System.IO.SeekOrigin.Begin);
				Read((int)chunk);

				// Bytes are fed from high to low offsets, shifting the window left, so after
				// adding byte j the window holds bytes j..j+3 read as a little-endian value.
				for (int j = (int)(chunk - 1); j >= 0; j--)
				{
					// The window carries over between chunks, so a signature split across a chunk
					// border is still found.
					tmp <<= 8;
					tmp |= m_buffer[j];
					if (sign == tmp)
					{
						read += j;
						// On a match the stream is left just past the four signature bytes, ready
						// to read the record fields.
						Seek(read + 4, System.IO.SeekOrigin.Begin);
						return read;
					}
				}
			}

			// Not found within len bytes before the start offset. The stream position is then left
			// wherever the last read ended.
			return -1;
		}
	}
}
