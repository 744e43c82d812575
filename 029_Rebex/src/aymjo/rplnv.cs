/*
 * Extension methods on the cjvbo reader that read values, byte slices, ASCII text and item lists
 * at its current position xtysi, which runs up to the end mark etvto. All but ztuyd reject a null
 * reader first.
 */
using System;

namespace aymjo
{
	internal static class rplnv
	{
		public static dxgeb zusnq(this cjvbo reader)
		{
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			// Three bytes are read in order and passed to dxgeb reversed: bytes 01 02 03 become
			// dxgeb(03, 02, 01), with the third read done while the arguments are evaluated.
			byte b = reader.ptnuq();
			byte b2 = reader.ptnuq();
			return new dxgeb(reader.ptnuq(), b2, b);
		}

		public static lpinh<byte> zqdqs(this cjvbo reader, int length)
		{
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			// A zero length returns the shared aovhs.raicb without touching the reader.
			if (length == 0)
			{
				return aovhs.raicb;
			}
			return reader.unzli(length);
		}

		public static TITem[] pfjzr<TITem>(this cjvbo reader, Func<cjvbo, TITem> itemReader, int numberOfElements)
		{
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			if (numberOfElements < 0)
			{
				throw new ArgumentOutOfRangeException("numberOfElements");
			}
			TITem[] array = new TITem[numberOfElements];
			for (int i = 0; i < numberOfElements; i++)
			{
				array[i] = itemReader(reader);
			}
			return array;
		}

		public static bool wpddc(this cjvbo reader)
		{
			if (reader != null)
			{
				return reader.xtysi == reader.etvto;
			}
			throw new ArgumentNullException("reader");
		}

		public static string bxqqx(this cjvbo reader, int length)
		{
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			if (length < 0)
			{
				throw new ArgumentOutOfRangeException("length");
			}
			// The remaining count etvto - xtysi must cover length; the text is decoded from the
			// backing array zxizf at aytxm + xtysi, then the reader is advanced past it.
			if (length > reader.etvto - reader.xtysi)
			{
				throw new rnmxy("Not enough data available.");
			}
			lpinh<byte> lpinh = reader.pcixg().esfns();
			string result = Rebex.EncodingTools.ASCII.GetString(lpinh.zxizf, lpinh.aytxm + reader.xtysi, length);
			reader.tmgpf(length);
			return result;
		}

		public static lpinh<byte> rogco(this cjvbo reader)
		{
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			return reader.pcixg().qaqnr(reader.xtysi);
		}

		public static lpinh<byte> icxqc(this cjvbo reader, int offset, int length)
		{
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			return reader.pcixg().xhkrj(reader.xtysi + offset, length);
		}

		public static lpinh<byte> eusyg(this cjvbo reader, int offset)
		{
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			return reader.pcixg().qaqnr(reader.xtysi + offset);
		}

		public static lpinh<TItem> ztuyd<TItem>(this cjvbo reader, Func<cjvbo, TItem> itemReader, int length)
		{
			int consumed = 0;
			znjkg<TItem, uckps<TItem>> items = jvqyi.xziza<TItem>(8);
			// Items are read until the bytes they consumed, measured by position change, reach
			// length; with length 5 and 2-byte items the totals run 2, 4, 6, and 6 > 5 throws
			// below.
			while (consumed < length)
			{
				int start = reader.xtysi;
				TItem item = itemReader(reader);
				items.ivkdz(item);
				consumed += reader.xtysi - start;
			}
			if (consumed > length)
			{
				throw new drpja("Invalid raw (byte[]) data for extension.");
			}
			// khwhj.avzal chooses which of the two conversions builds the returned lpinh.
			if (khwhj.avzal)
			{
				return items.cxzdl();
			}
			return items.zpwyw();
		}
	}
}
