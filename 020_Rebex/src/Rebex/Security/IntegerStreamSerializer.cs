using System;
using System.IO;

namespace Rebex.Security
{
	/// <summary>
	/// This class is used to read and write 32 and 64 bit integers
	/// to the stream in little-endian order
	/// </summary>
	internal class IntegerStreamSerializer
	{
		private byte[] buffer = new byte[8];

		public IntegerStreamSerializer()
		{

		}

		/// <summary>
		/// Write an integer to the provided stream
		/// </summary>
		/// <param name="stream">Stream to be written to</param>
		/// <param name="value">integer to be written</param>
		internal void WriteInt32(Stream stream, int value)
		{
			// Bytes are written lowest first, so 0x01020304 goes out as 04 03 02 01; the shared
			// buffer makes one instance unsafe for concurrent calls.
			buffer[0] = (byte)value;
			buffer[1] = (byte)(value >> 8);
			buffer[2] = (byte)(value >> 16);
			buffer[3] = (byte)(value >> 24);
			stream.Write(buffer, 0, 4);
		}

		/// <summary>
		/// Write a long to the provided stream
		/// </summary>
		/// <param name="stream">Stream to be written to</param>
		/// <param name="value">long integer to be written</param>
		internal void WriteInt64(Stream stream, long value)
		{
			buffer[0] = (byte)value;
			buffer[1] = (byte)(value >> 8);
			buffer[2] = (byte)(value >> 16);
			buffer[3] = (byte)(value >> 24);
			buffer[4] = (byte)(value >> 32);
			buffer[5] = (byte)(value >> 40);
			buffer[6] = (byte)(value >> 48);
			buffer[7] = (byte)(value >> 56);
			stream.Write(buffer, 0, 8);
		}

		/// <summary>
		/// Read an integer from provided stream
		/// </summary>
		/// <param name="stream">Stream to be read from</param>
		/// <returns>Integer read from stream</returns>
		internal int ReadInt32(Stream stream)
		{
			// A single Read may return fewer bytes than asked even before the end of the stream,
			// and any short read is reported here as a corrupt header.
			if (stream.Read(this.buffer, 0, 4) != 4)
			{
				throw new InvalidOperationException("The header is corrupt.");
			}

			int value = 0;
			for (int i = 0; i < 4; i++)
			{
				// Walks the buffer from the last byte down, so bytes 04 03 02 01 rebuild
				// 0x01020304; the top byte shifts into the sign bit, giving negative values as
				// written.
				value = (value << 8) + this.buffer[3 - i];
			}
			return value;
		}

		/// <summary>
		/// Read a long from provided stream
		/// </summary>
		/// <param name="stream">Stream to be read from</param>
		/// <returns>Long Integer read from stream</returns>
		internal long ReadInt64(Stream stream)
		{
			if (stream.Read(this.buffer, 0, 8) != 8)
			{
				throw new InvalidOperationException("The header is corrupt.");
			}

			long value = 0;
			for (int i = 0; i < 8; i++)
			{
				// Same little-endian rebuild over eight bytes, matching WriteInt64.
				value = (value << 8) + this.buffer[7 - i];
			}
			return value;
		}
	}
}
