/*
 * Writes and reads 32- and 64-bit integers in little-endian byte order through one shared 8-byte
 * scratch buffer, and a read throws when the stream returns too few bytes.
 */
using System;
using System.IO;

namespace gzhob
{
	internal class LittleEndianHelper
	{
		internal void WriteInt32(Stream stream, int value)
		{
			this.buffer[0] = (byte)value;
			this.buffer[1] = (byte)(value >> 8);
			this.buffer[2] = (byte)(value >> 16);
			this.buffer[3] = (byte)(value >> 24);
			stream.Write(this.buffer, 0, 4);
		}

		internal void WriteInt64(Stream stream, long value)
		{
			this.buffer[0] = (byte)value;
			this.buffer[1] = (byte)(value >> 8);
			this.buffer[2] = (byte)(value >> 16);
			this.buffer[3] = (byte)(value >> 24);
			this.buffer[4] = (byte)(value >> 32);
			this.buffer[5] = (byte)(value >> 40);
			this.buffer[6] = (byte)(value >> 48);
			this.buffer[7] = (byte)(value >> 56);
			stream.Write(this.buffer, 0, 8);
		}

		internal int ReadInt32(Stream stream)
		{
			// One Read call must return all four bytes, so a short read is reported as a corrupt
			// header even if more data would follow.
			if (stream.Read(this.buffer, 0, 4) != 4)
			{
				throw new InvalidOperationException("The header is corrupt.");
			}
			int result = 0;
			for (int i = 0; i < 4; i++)
			{
				// Bytes are folded in from index 3 down to 0, so the bytes 01 00 00 00 give 1.
				result = (result << 8) + (int)this.buffer[3 - i];
			}
			return result;
		}

		internal long ReadInt64(Stream stream)
		{
			if (stream.Read(this.buffer, 0, 8) != 8)
			{
				throw new InvalidOperationException("The header is corrupt.");
			}
			long num = 0L;
			for (int i = 0; i < 8; i++)
			{
				num = (num << 8) + (long)((ulong)this.buffer[7 - i]);
			}
			return num;
		}

		/// <summary>
		/// Every call reuses this buffer, so one instance must not be used by several threads at
		/// once.
		/// </summary>
		private byte[] buffer = new byte[8];
	}
}
