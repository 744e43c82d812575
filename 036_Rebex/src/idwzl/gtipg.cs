/*
 * Static helpers that read and write 16-bit, 32-bit and 64-bit integers in byte arrays, advancing
 * a shared offset, and that write runs of zero bytes. The integer helpers pass straight through to
 * urcik. WriteZeros copies from one cached zero array that lives for the whole process and grows
 * up to 1024 bytes as larger requests arrive.
 */
using System;
using yaalf = przdo.urcik;

namespace idwzl
{
	internal static class gtipg
	{
		private static byte[] zeroBuffer;

		public static ushort ReadUInt16(byte[] buffer, ref int offset)
		{
			return yaalf.kslye(buffer, ref offset);
		}

		public static uint ReadUInt32(byte[] buffer, ref int offset)
		{
			return yaalf.vjfal(buffer, ref offset);
		}

		public static long ReadInt64(byte[] buffer, ref int offset)
		{
			return yaalf.cerag(buffer, ref offset);
		}

		public static void WriteUInt16(ushort value, byte[] buffer, ref int offset)
		{
			yaalf.fezxk(value, buffer, ref offset);
		}

		public static void WriteUInt32(uint value, byte[] buffer, ref int offset)
		{
			yaalf.wkqvf(value, buffer, ref offset);
		}

		public static void WriteInt64(long value, byte[] buffer, ref int offset)
		{
			yaalf.tiibz(value, buffer, ref offset);
		}

		/// <summary>
		/// Writes count zeros at offset and moves offset past them; a count of zero or less writes
		/// nothing.
		/// </summary>
		public static void WriteZeros(int count, byte[] buffer, ref int offset)
		{
			byte[] zeros = zeroBuffer;
			if (zeros == null)
			{
				// First call: the cache is at least 64 and at most 1024 bytes, so count 10 makes
				// 64 bytes and count 5000 makes 1024.
				int size = Math.Max(64, Math.Min(count, 1024));
				zeros = new byte[size];
				zeroBuffer = zeros;
			}
			else if (count > zeros.Length << 1 && zeros.Length < 1024)
			{
				int newSize = Math.Min(count, 1024);
				zeros = new byte[newSize];
				zeroBuffer = zeros;
			}
			// Requests larger than the cache are written in cache-sized chunks, so count 2500 with
			// 1024 bytes cached copies 1024, 1024, then 452.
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
			yaalf.hfhpg(buffer, offset, count, value);
		}
	}
}
