/*
 * Thin forwarders to przdo.urcik for reading and writing integers at a running position in a byte
 * buffer, plus a zero filler that reuses one shared buffer of zeros.
 */
using ctuek = przdo.urcik;
using System;

namespace gxmkg
{
	/// <summary>
	/// Zip file header.
	/// </summary>
	internal static class ijbbq
	{
		public static ushort ReadUInt16(byte[] buffer, ref int pos)
		{
			return ctuek.kslye(buffer, ref pos);
		}

		public static uint ReadUInt32(byte[] buffer, ref int pos)
		{
			return ctuek.vjfal(buffer, ref pos);
		}

		public static long ReadInt64(byte[] buffer, ref int pos)
		{
			return ctuek.cerag(buffer, ref pos);
		}

		public static void WriteUInt16(ushort value, byte[] buffer, ref int pos)
		{
			ctuek.fezxk(value, buffer, ref pos);
		}

		public static void WriteUInt32(uint value, byte[] buffer, ref int pos)
		{
			ctuek.wkqvf(value, buffer, ref pos);
		}

		public static void WriteInt64(long value, byte[] buffer, ref int pos)
		{
			ctuek.tiibz(value, buffer, ref pos);
		}

		public static void WriteZeros(int length, byte[] outbuf, ref int pos)
		{
			// caching filled-up buffer
			byte[] cachebuf = zeroBuffer;

			// On first use the cache gets between 64 and 1024 bytes: length 10 gives 64, and
			// length 5000 gives 1024. Later, a cache below 1024 is replaced only when length
			// exceeds twice its size; for example, a 64-byte cache and length 200 give a new
			// 200-byte cache.
			if (cachebuf == null)
				// no buffer
				cachebuf = zeroBuffer = new byte[Math.Max(1024/16, Math.Min(length, 1024))];
			else
			if (length > cachebuf.Length * 2 && cachebuf.Length < 1024)
				// allocatable buffer is larger than the cached buffer
				// recreate the cached buffer
				cachebuf = zeroBuffer = new byte[Math.Min(length, 1024)];

			// Copies the zero cache in chunks, advancing pos, until length bytes are written.
			// outbuf must have that much room after pos, or Array.Copy throws.
			while (length > 0)
			{
				int partLength = Math.Min(length, cachebuf.Length);
				Array.Copy(cachebuf, 0, outbuf, pos, partLength);
				pos += partLength;
				length -= partLength;
			}
		}

		public static void Fill(byte[] arr, int start, int end, byte b)
		{
			ctuek.hfhpg(arr, start, end, b);
		}
		
		/// <summary>
		/// Shared by every call and only ever copied from, so its bytes stay zero.
		/// </summary>
		private static byte[] zeroBuffer;
	}
}
