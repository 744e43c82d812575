/*
 * Writes and reads 32- and 64-bit integers in little-endian byte order through one shared 8-byte
 * buffer. Because the buffer is shared, calls on the same instance must not overlap.
 */
namespace oflwg;

using System;
using System.IO;

internal class HeaderBinaryIO
{
	private byte[] buffer = new byte[8];

	internal void WriteInt32(Stream stream, int value)
	{
		buffer[0] = (byte)value;
		buffer[1] = (byte)(value >> 8);
		buffer[2] = (byte)(value >> 16);
		buffer[3] = (byte)(value >> 24);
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
		// A single Read that returns fewer than 4 bytes counts as corruption, even if the rest
		// would arrive on a later read.
		if (stream.Read(buffer, 0, 4) != 4)
		{
			throw new InvalidOperationException("The header is corrupt.");
		}
		int num = 0;
		for (int i = 0; i < 4; i++)
		{
			// Assembles the value from the highest byte down; for example, bytes 01 00 00 00 give
			// 1.
			num = (num << 8) + buffer[3 - i];
		}
		return num;
	}

	internal long ReadInt64(Stream stream)
	{
		if (stream.Read(buffer, 0, 8) != 8)
		{
			throw new InvalidOperationException("The header is corrupt.");
		}
		long num = 0L;
		for (int i = 0; i < 8; i++)
		{
			num = (num << 8) + buffer[7 - i];
		}
		return num;
	}
}
