/*
 * Abstract base for values that serialise themselves: vwoqv makes a thuyi writer for the given
 * encoding, lets kskwj write into it and returns the bytes. kskwj throws unless a subclass
 * overrides it. Static helpers write big-endian integers, length-prefixed byte blocks and strings.
 */
using System;
using System.Text;

namespace beldadex
{
	internal abstract class zvvhs
	{
		private bool flag;

		public bool vqfvm
		{
			get
			{
				return this.flag;
			}
			set
			{
				this.flag = value;
			}
		}

		public virtual void kskwj(thuyi writer)
		{
			throw new NotSupportedException();
		}

		public byte[] vwoqv(Encoding encoding)
		{
			thuyi writer = new thuyi(encoding);
			this.kskwj(writer);
			return writer.ToArray();
		}

		public static void tuvht(thuyi writer, byte value)
		{
			writer.WriteByte(value);
		}

		public static void xmepi(thuyi writer, bool value)
		{
			writer.WriteByte((byte)(value ? 1 : 0));
		}

		public static void ovidm(thuyi writer, uint value)
		{
			// Most significant byte first, so 0x01020304 is written as 01 02 03 04.
			writer.WriteByte((byte)((value >> 24) & 0xFFu));
			writer.WriteByte((byte)((value >> 16) & 0xFFu));
			writer.WriteByte((byte)((value >> 8) & 0xFFu));
			writer.WriteByte((byte)(value & 0xFFu));
		}

		public static void vsovi(thuyi writer, long value)
		{
			// High 32 bits first; a negative value is written as its two's-complement bits.
			ulong num = (ulong)value;
			zvvhs.ovidm(writer, (uint)(num >> 32));
			zvvhs.ovidm(writer, (uint)(num & uint.MaxValue));
		}

		public static void burlo(thuyi writer, byte[] data)
		{
			int length = data.Length;
			// A zero byte is prepended when data is empty or its first byte has the top bit set,
			// and that byte is counted in the length, so {0x80} becomes 00 00 00 02 00 80.
			if (length == 0 || data[0] >= 128)
			{
				zvvhs.ovidm(writer, (uint)(length + 1));
				writer.WriteByte(0);
			}
			else
			{
				zvvhs.ovidm(writer, (uint)length);
			}
			if (data != null)
			{
				writer.Write(data, 0, data.Length);
			}
		}

		public static void mzuio(thuyi writer, byte[] data, bool omitLength)
		{
			if (!omitLength)
			{
				zvvhs.ovidm(writer, (uint)data.Length);
			}
			writer.Write(data, 0, data.Length);
		}

		public static void nkfjt(thuyi writer, byte[] data, int offset, int count, bool omitLength)
		{
			checked
			{
				if (offset < 0)
				{
					throw jjcec.wyxfc(fb.fq(973), offset, ycwmv.iyxdr(fb.fq(970), offset));
				}
				if (count < 0)
				{
					throw jjcec.wyxfc(fb.fq(947), count, ycwmv.iyxdr(fb.fq(937), count));
				}
				if (!omitLength)
				{
					zvvhs.ovidm(writer, (uint)count);
				}
				writer.Write(data, offset, count);
			}
		}

		public static void hsuzn(thuyi writer, string[] values)
		{
			zvvhs.brlfo(writer, string.Join(fb.fq(914), values));
		}

		public static void brlfo(thuyi writer, string value)
		{
			// The prefix counts encoded bytes, not characters.
			byte[] bytes = writer.gwqfa.GetBytes(value);
			zvvhs.mzuio(writer, bytes, false);
		}

		public static string hywib(byte[] data)
		{
			// Leading '0' characters are trimmed; if nothing remains, as for an all-zero or empty
			// array, fb.fq(6776) is returned.
			string text = BitConverter.ToString(data).Replace(fb.fq(908), "").TrimStart(new char[] { '0' });
			checked
			{
				if (text.Length == 0)
				{
					return fb.fq(6776);
				}
				return text;
			}
		}
	}
}
