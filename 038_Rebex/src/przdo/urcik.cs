/*
 * Little-endian binary helpers: reading a full block from a stream, decoding and encoding 16-, 32-
 * and 64-bit integers at a moving buffer offset, decoding strings, and filling a byte range. The
 * ref limit variants subtract the bytes they consume from a caller-held budget.
 */
using System;
using System.IO;
using System.Text;

namespace przdo
{
	internal static class urcik
	{
		/// <summary>
		/// Repeats Read until count bytes arrive or Read returns zero or less. The result is
		/// smaller than count only when the stream ends first.
		/// </summary>
		public static int gxpld(Stream stream, byte[] buffer, int offset, int count)
		{
			int total;
			int read;
			for (total = 0; total < count; total += read)
			{
				read = stream.Read(buffer, offset + total, count - total);
				if (read <= 0)
				{
					break;
				}
			}
			return total;
		}

		public static void ycqco(Stream stream, byte[] buffer, int offset, int count, ref long limit)
		{
			int bytesRead = urcik.gxpld(stream, buffer, offset, count);
			// The budget is reduced by the bytes actually read, even when the read falls short and
			// an exception follows.
			limit -= bytesRead;
			if (bytesRead >= count)
			{
				return;
			}
			throw new InvalidOperationException("Stream has ended prematurely.");
		}

		public static ushort vfvfr(Stream stream, byte[] buffer, int offset)
		{
			// The offset is passed by value here, so the caller's offset does not move.
			stream.ReadExactly(buffer, offset, 2);
			return urcik.kslye(buffer, ref offset);
		}

		public static ushort phxyq(Stream stream, byte[] buffer, int offset, ref long limit)
		{
			stream.ReadExactly(buffer, offset, 2);
			limit -= 2L;
			return urcik.kslye(buffer, ref offset);
		}

		public static uint yhhkr(Stream stream, byte[] buffer, int offset)
		{
			stream.ReadExactly(buffer, offset, 4);
			return urcik.vjfal(buffer, ref offset);
		}

		public static uint zjopc(Stream stream, byte[] buffer, int offset, ref long limit)
		{
			stream.ReadExactly(buffer, offset, 4);
			limit -= 4L;
			return urcik.vjfal(buffer, ref offset);
		}

		public static ushort kslye(byte[] buffer, ref int offset)
		{
			// The low byte comes first: bytes 0x34, 0x12 give 0x1234, and offset advances by 2.
			return (ushort)(buffer[offset++] | buffer[offset++] << 8);
		}

		public static uint vjfal(byte[] buffer, ref int offset)
		{
			return (uint)(buffer[offset++] | buffer[offset++] << 8 | buffer[offset++] << 16) | (uint)buffer[offset++] << 24;
		}

		public static long cerag(byte[] buffer, ref int offset)
		{
			uint low = urcik.vjfal(buffer, ref offset);
			// The low 32 bits are read first and the high 32 bits second, so offset advances by 8
			// in total.
			return (long)((ulong)low | (ulong)urcik.vjfal(buffer, ref offset) << 32);
		}

		public static void fezxk(ushort value, byte[] buffer, ref int offset)
		{
			buffer[offset++] = (byte)value;
			buffer[offset++] = (byte)(value >> 8);
		}

		public static void wkqvf(uint value, byte[] buffer, ref int offset)
		{
			buffer[offset++] = (byte)value;
			buffer[offset++] = (byte)(value >> 8);
			buffer[offset++] = (byte)(value >> 16);
			buffer[offset++] = (byte)(value >> 24);
		}

		public static void tiibz(long value, byte[] buffer, ref int offset)
		{
			buffer[offset++] = (byte)value;
			buffer[offset++] = (byte)(value >> 8);
			buffer[offset++] = (byte)(value >> 16);
			buffer[offset++] = (byte)(value >> 24);
			buffer[offset++] = (byte)(value >> 32);
			buffer[offset++] = (byte)(value >> 40);
			buffer[offset++] = (byte)(value >> 48);
			buffer[offset++] = (byte)(value >> 56);
		}

		public static string emyap(byte[] buffer, ref int offset, int count, Encoding encoding)
		{
			string @string = encoding.GetString(buffer, offset, count);
			// The offset advances by the byte count, not by the number of characters decoded.
			offset += count;
			return @string;
		}

		public static void hfhpg(byte[] buffer, int index, int length, byte value)
		{
			// Lengths under 4 are filled byte by byte.
			if (length < 4)
			{
				while (length-- > 0)
				{
					buffer[index++] = value;
				}
				return;
			}
			buffer[index] = value;
			buffer[index + 1] = value;
			buffer[index + 2] = value;
			buffer[index + 3] = value;
			// The filled prefix is doubled on each pass. For length 10: four bytes are seeded, 4
			// are copied to reach 8, then min(8, 2) = 2 are copied to reach 10. Source and
			// destination never overlap.
			for (int filled = 4; filled < length; filled *= 2)
			{
				Array.Copy(buffer, index, buffer, index + filled, Math.Min(filled, length - filled));
			}
		}
	}
}
