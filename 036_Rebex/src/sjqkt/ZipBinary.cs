/*
 * Reads and writes integers in a byte buffer at a ref offset through smfbc, and fills with a given
 * byte. WriteZeros copies from a shared buffer that is never written to, so it stays all zeros.
 */
using System;

namespace sjqkt
{
	internal static class ZipBinary
	{
		/// <summary>
		/// Lazily created. Its size is between 64 and 1024 bytes.
		/// </summary>
		private static byte[] zeroBuffer;

		public static ushort ReadUInt16(byte[] buffer, ref int offset)
		{
			return smfbc.crrzc(buffer, ref offset);
		}

		public static uint ReadUInt32(byte[] buffer, ref int offset)
		{
			return smfbc.xrjva(buffer, ref offset);
		}

		public static long ReadInt64(byte[] buffer, ref int offset)
		{
			return smfbc.xlykh(buffer, ref offset);
		}

		public static void WriteUInt16(ushort value, byte[] buffer, ref int offset)
		{
			smfbc.qwgfd(value, buffer, ref offset);
		}

		public static void WriteUInt32(uint value, byte[] buffer, ref int offset)
		{
			smfbc.hihha(value, buffer, ref offset);
		}

		public static void WriteInt64(long value, byte[] buffer, ref int offset)
		{
			smfbc.zedku(value, buffer, ref offset);
		}

		public static void WriteZeros(int count, byte[] buffer, ref int offset)
		{
			byte[] zeros = zeroBuffer;
			if (zeros == null)
			{
				// The first call sizes the buffer to the request, bounded to 64..1024. A first
				// count of 300 gives 300 bytes.
				zeros = new byte[Math.Max(64, Math.Min(count, 1024))];
				zeroBuffer = zeros;
			}
			else if (count > zeros.Length << 1 && zeros.Length < 1024)
			{
				zeros = new byte[Math.Min(count, 1024)];
				zeroBuffer = zeros;
			}
			// Large counts are written in chunks. For 10000 with a 1024-byte buffer, that is nine
			// full chunks and one of 784. A count of zero or less writes nothing.
			while (count > 0)
			{
				int chunk = Math.Min(count, zeros.Length);
				Array.Copy(zeros, 0, buffer, offset, chunk);
				offset += chunk;
				count -= chunk;
			}
		}

		public static void Fill(byte[] buffer, int offset, int count, byte value)
		{
			smfbc.uuhqq(buffer, offset, count, value);
		}
	}
}
