/*
 * Writes and reads 32- and 64-bit integers in little-endian byte order, staging the bytes in one
 * reusable buffer; the read methods throw when the stream returns fewer bytes than needed.
 */
using System;
using System.IO;

namespace sjqkt
{
	/// <summary>
	/// Helper class for serialization and deserialization int and long type to stream
	/// </summary>
	internal class HeaderNumberSerializer
	{
		/// <summary>
		/// All four methods of an instance share this buffer, and each call overwrites its first 4
		/// or 8 bytes.
		/// </summary>
		private byte[] buffer = new byte[8];

		/// <summary>
		/// Writes integer to the stream
		/// </summary>
		/// <param name="stream">Output stream</param>
		/// <param name="value">int value</param>
		internal void WriteInt32(Stream stream, int value)
		{
			// Least significant byte first: 0x01020304 is written as 04 03 02 01.
			buffer[0] = (byte)value;
			buffer[1] = (byte)(value >> 8);
			buffer[2] = (byte)(value >> 16);
			buffer[3] = (byte)(value >> 24);
			stream.Write(buffer, 0, 4);
		}

		/// <summary>
		/// Writes long value to the stream 
		/// </summary>
		/// <param name="stream">Output stream</param>
		/// <param name="value">long value</param>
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
		/// Reads integer from stream (4 bytes)
		/// </summary>
		/// <param name="stream">The input stream</param>
		internal int ReadInt32(Stream stream)
		{
			// read data
			if (stream.Read(buffer, 0, 4) != 4)
				throw new InvalidOperationException("The header is corrupt.");
			int value = 0;
			for (int i = 0; i < 4; i++)
			{
				// Walks from buffer[3] down to buffer[0], shifting left each time, so the bytes 04
				// 03 02 01 rebuild 0x01020304; the top byte lands in bits 24-31, so negative
				// values come back intact.
				value = (value << 8) + buffer[3 - i];
			}
			return value;

		}

		/// <summary>
		/// Reads long value from stream (8 bytes)
		/// </summary>
		/// <param name="stream">The input stream</param>
		internal long ReadInt64(Stream stream)
		{
			// One Read call must supply all 8 bytes; a short read or the end of the stream throws.
			if (stream.Read(buffer, 0, 8) != 8)
				throw new InvalidOperationException("The header is corrupt.");

			long value = 0;
			for (int i = 0; i < 8; i++)
			{
				value = (value << 8) + buffer[7 - i];
			}
			return value;
		}
	}
}
