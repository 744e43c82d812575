/*
 * Writes and reads 32- and 64-bit integers in little-endian byte order through one shared 8-byte
 * buffer, so one instance must not be used by two threads at once.
 */
using System;
using System.IO;

namespace alvodor
{
	internal class LittleEndianStreamIO
	{
		byte[] buffer = new byte[8];

		internal void WriteInt32(Stream stream, int value)
		{
			buffer[0] = (byte) value;
			buffer[1] = (byte) (value >> 8);
			buffer[2] = (byte) (value >> 16);
			buffer[3] = (byte) (value >> 24);
			stream.Write(buffer, 0, 4);
		}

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
		
		internal int ReadInt32(Stream stream)
		{
			// A single Read call must return all 4 bytes, or the corrupt-header error is raised.
			if (stream.Read(buffer, 0, 4) != 4)
			{
				throw new InvalidOperationException("The header is corrupt.");
			}
			int result = 0;
			for (int i = 0; i < 4; i++)
			{
				// Builds the value from the last byte backwards. For the bytes 01 02 00 00 the
				// result is 0x0201, which is 513.
				result = (result << 8) + buffer[3 - i];
			}
			return result;
		}

		internal long ReadInt64(Stream stream)
		{
			if (stream.Read(buffer, 0, 8) != 8)
			{
				throw new InvalidOperationException("The header is corrupt.");
			}
			long result = 0;
			for (int i = 0; i < 8; i++)
			{
				result = (result << 8) + buffer[7 - i];
			}
			return result;
		}
	}
}
