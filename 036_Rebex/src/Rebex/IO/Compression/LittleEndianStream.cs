using System;
using System.Text;
using System.IO;

using Rebex.Security.Cryptography;
using Rebex.IO.Compression;

namespace Rebex.IO.Compression
{
	/// <summary>A wrapper for the streams capable of reading little endian data types</summary>
	internal class LittleEndianStream : WrapperStreamExt
	{
		/// <summary>
		/// Search chunk size; LastIndexOf grows the shared buffer to at least this many bytes
		/// before scanning backwards.
		/// </summary>
		protected const int MinBufferLengthForSearch = 0xFF00;

		/// <summary>instantiates LittleEndianStream object</summary>
		/// <param name="inner">inner stream</param>
		/// <param name="leaveOpen">must the inner stream be left open?</param>
		public LittleEndianStream(Stream inner, bool leaveOpen) : base(inner, leaveOpen)
		{
			// Eight bytes hold the widest fixed field (Int64); the string readers and the search
			// may replace it with a larger array.
			_buffer = new byte[8];
		}

		#region Readers

		/// <summary>Reads 16-bit unsigned integer</summary>
		/// <returns>value read</returns>
		public ushort ReadUInt16()
		{
			ReadFull(2);
			// Byte 0 is the low byte, so bytes 0x34, 0x12 give 0x1234.
			return (ushort)(_buffer[0] | _buffer[1] << 8);
		}

		/// <summary>Converts little endian representation stored in buffer to Int32</summary>
		/// <param name="buffer">byte buffer</param>
		/// <returns>value</returns>
		public static int ToInt32(byte[] buffer)
		{
			// Bytes 0x78, 0x56, 0x34, 0x12 give 0x12345678; a top byte of 0x80 or more yields a
			// negative int, which ReadUInt32 casts back to the unsigned value.
			return buffer[0] | buffer[1] << 8 | buffer[2] << 16 | buffer[3] << 24;
		}

		/// <summary>Reads 32-bit unsigned integer</summary>
		/// <returns>value read</returns>
		public uint ReadUInt32()
		{
			ReadFull(4);
			return (uint)ToInt32(_buffer);
		}

		/// <summary>try to read 32-bit unsigned integer</summary>
		/// <param name="value">will receive the value</param>
		/// <returns>false if not read</returns>
		public bool TryReadUInt32(out uint value)
		{
			// A short read at end of stream returns false with value zero instead of throwing, so
			// callers can probe for an optional trailing field.
			if (TryReadFull(_buffer, 0, 4) != 4)
			{
				value = 0;
				return false;
			}

			value = (uint)ToInt32(_buffer);
			return true;
		}

		/// <summary>Converts little-endian representation to Int64</summary>
		/// <param name="first">lower 32 bits</param>
		/// <param name="second">upper 32 bits</param>
		public static long ToInt64(uint first, uint second)
		{
			// The cast to long happens before the shift so the upper half is not lost; first=1,
			// second=2 gives 0x0000000200000001.
			return (long)first | (long)second << 32;
		}

		/// <summary>Reads 64-bit signed integer</summary>
		/// <returns>value</returns>
		public long ReadInt64()
		{
			// C# evaluates arguments left to right, so the first ReadUInt32 is the low word as the
			// little-endian layout requires.
			return LittleEndianStream.ToInt64(ReadUInt32(), ReadUInt32());
		}

		#endregion
		#region Writers

		/// <summary>Writes 16-bit unsigned integer</summary>
		/// <param name="value">value</param>
		public void WriteUInt16(ushort value)
		{
			_buffer[0]	= (byte)	value;
			_buffer[1] = (byte)		(value >> 8);
			Write(_buffer, 0, 2);
		}

		/// <summary>Writes 32-bit unsigned integer</summary>
		/// <param name="value">value</param>
		public void WriteUInt32(uint value)
		{
			_buffer[0] = (byte)		value;
			_buffer[1] = (byte)		(value >> 8);
			_buffer[2] = (byte)		(value >> 16);
			_buffer[3] = (byte)		(value >> 24);
			Write(_buffer, 0, 4);
		}

		/// <summary>Writes 64-bit signed integer</summary>
		/// <param name="value">value</param>
		public void WriteInt64(Int64 value)
		{
			_buffer[0] = (byte)		value;
			_buffer[1] = (byte)		(value >> 8);
			_buffer[2] = (byte)		(value >> 16);
			_buffer[3] = (byte)		(value >> 24);
			_buffer[4] = (byte)		(value >> 32);
			_buffer[5] = (byte)		(value >> 40);
			_buffer[6] = (byte)		(value >> 48);
			_buffer[7] = (byte)		(value >> 56);
			Write(_buffer, 0, 8);
		}

		#endregion

		#region String Readers

		/// <summary>Reads given number of bytes and converts them to string</summary>
		/// <param name="data">byte buffer</param>
		/// <param name="length">number of bytes</param>
		/// <param name="encoding">encoding to be used</param>
		/// <returns>string</returns>
		public string ReadString(out byte[] data, int length, Encoding encoding)
		{
			// For zero length, data is null, not an empty array; callers must allow for that.
			if (length == 0)
			{
				data = null;
				return String.Empty;
			}

			data = new byte[length];
			ReadFull(data, 0, length);

			return encoding.GetString(data, 0, length);
		}

		/// <summary>Reads given number of bytes and converts them to string</summary>
		/// <param name="length">number of bytes</param>
		/// <param name="encoding">encoding to be used</param>
		/// <returns>string</returns>
		public string ReadString(int length, Encoding encoding)
		{
			if (length == 0)
				return String.Empty;

			// Grows the shared buffer when needed, so later calls reuse the larger array.
			if (_buffer.Length < length)
				_buffer = new byte[length];

			ReadFull(_buffer, 0, length);

			return encoding.GetString(_buffer, 0, length);
		}

		#endregion

		/// <summary>look for signature in the area "be-(signature.Length+area_size)"</summary>
		/// <param name="signature">signature value</param>
		/// <param name="endPosition">EOF start</param>
		/// <param name="count">amount of data to search through for the signature</param>
		public long LastIndexOf(uint signature, long endPosition, long count)
		{
			Seek(endPosition, SeekOrigin.Begin);
			// Four bytes are read at endPosition itself, so endPosition needs at least four bytes
			// after it.
			uint tested = ReadUInt32();

			// the best case: signature is just before EOF
			if (signature == tested)
				return endPosition;

			if (_buffer.Length < MinBufferLengthForSearch)
				_buffer = new byte[MinBufferLengthForSearch];

			while (count > 0)
			{
				// Scans backwards in chunks no larger than the buffer, reading each chunk forwards
				// into it.
				long readLength = (long)Math.Min(_buffer.Length, count);

				if (endPosition > readLength)
				{
					endPosition -= readLength;
					count -= readLength;
				}
				else
				{
					// we are close to the beginning of the file
					readLength = endPosition;
					// The final chunk is cut at the start of the stream, which ends the loop after
					// this pass.
					endPosition = 0;
					count = 0;
				}

				Seek(endPosition, SeekOrigin.Begin);
				ReadFull((int)readLength);

				// tested carries bytes across chunk boundaries: each step shifts a lower-addressed
				// byte into the low end, so a signature split between two chunks is still found.
				for (int i = (int)readLength - 1; i >= 0; --i)
				{
					tested <<= 8;
					tested |= _buffer[i];

					if (signature != tested)
						continue;

					// When matched, the low byte of tested came from offset i, so this is the
					// signature's start position; the stream is left just past the signature.
					endPosition += i;
					Seek(endPosition + 4, SeekOrigin.Begin);

					return endPosition;
				}
			}

			// Returns -1 when count bytes before endPosition hold no match, or when the scan
			// reaches the start of the stream.
			return -1;
		}
	}
}
