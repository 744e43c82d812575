/*
 * Extension methods on the epwjl reader that read or peek at its buffer relative to the current
 * position tnuso, with hdvsz as the limit. The Read methods and ReadString advance the position.
 * GetRemaining, PeekSlice and PeekFrom only slice the buffer returned by rvoot and leave the
 * position unchanged.
 */
using System;

namespace briletia
{
	internal static class ReaderExtensions
	{
		public static comyz ReadTriplet(this epwjl reader)
		{
			if ((object)reader == null)
			{
				throw new ArgumentNullException(global::fb.fq(35550));
			}
			byte first = reader.qbnwb();
			byte second = reader.qbnwb();
			// The three bytes are passed in reverse order of reading: input 0x01, 0x02, 0x03
			// builds comyz(0x03, 0x02, 0x01). The third read happens inside the argument list,
			// after first and second are stored.
			return new comyz(reader.qbnwb(), second, first);
		}

		public static ekhih<byte> ReadBytes(this epwjl reader, int count)
		{
			if ((object)reader == null)
			{
				throw new ArgumentNullException(global::fb.fq(35550));
			}
			byte[] array;
			// A zero count returns wyemt.cquak without calling eoqgi at all.
			if (count != 0)
			{
				array = reader.eoqgi(count);
			}
			else
			{
				array = wyemt.cquak;
			}
			return (ekhih<byte>)array;
		}

		public static TItem[] ReadArray<TItem>(this epwjl reader, Func<epwjl, TItem> readItem, int count)
		{
			if ((object)reader == null)
			{
				throw new ArgumentNullException(global::fb.fq(35550));
			}
			if (count < 0)
			{
				throw new ArgumentOutOfRangeException(global::fb.fq(35527));
			}
			TItem[] array = new TItem[count];
			for (int i = 0; i < count; i++)
			{
				// readItem is called exactly count times, in order, and a count of zero returns an
				// empty array without calling it.
				array[i] = readItem(reader);
			}
			return array;
		}

		public static bool IsAtEnd(this epwjl reader)
		{
			if ((object)reader == null)
			{
				throw new ArgumentNullException(global::fb.fq(35550));
			}
			return reader.tnuso == reader.hdvsz;
		}

		public static string ReadString(this epwjl reader, int length)
		{
			if ((object)reader == null)
			{
				throw new ArgumentNullException(global::fb.fq(35550));
			}
			if (length < 0)
			{
				throw new ArgumentOutOfRangeException(global::fb.fq(35510));
			}
			// The length is checked against the bytes left (hdvsz - tnuso) before decoding, so an
			// overrun throws bbloj and the position does not move.
			if (length > reader.hdvsz - reader.tnuso)
			{
				throw new bbloj(global::fb.fq(35519));
			}
			ekhih<byte> buffer = reader.rvoot();
			ekhih<byte> segment = buffer.idefk();
			// The offset combines the segment's own start gchsk with the reader position. For
			// example, gchsk 10 and tnuso 4 decode from index 14 of amyhb.
			string @string = ucfsu.dirym.GetString(segment.amyhb, segment.gchsk + reader.tnuso, length);
			reader.gsytf(length);
			return @string;
		}

		public static ekhih<byte> GetRemaining(this epwjl reader)
		{
			if ((object)reader == null)
			{
				throw new ArgumentNullException(global::fb.fq(35550));
			}
			ekhih<byte> buffer = reader.rvoot();
			return buffer.ixabb(reader.tnuso);
		}

		public static ekhih<byte> PeekSlice(this epwjl reader, int offset, int count)
		{
			if ((object)reader == null)
			{
				throw new ArgumentNullException(global::fb.fq(35550));
			}
			ekhih<byte> buffer = reader.rvoot();
			return buffer.itbid(reader.tnuso + offset, count);
		}

		public static ekhih<byte> PeekFrom(this epwjl reader, int offset)
		{
			if ((object)reader == null)
			{
				throw new ArgumentNullException(global::fb.fq(35550));
			}
			ekhih<byte> buffer = reader.rvoot();
			return buffer.ixabb(reader.tnuso + offset);
		}

		public static ekhih<TItem> ReadList<TItem>(this epwjl reader, Func<epwjl, TItem> readItem, int length)
		{
			// length is a byte budget, not an item count. Each item's size is measured as the
			// change in tnuso while it is read.
			int consumed = 0;
			ohymg<TItem, svalb<TItem>> items = stnmr.gmxtz<TItem>(8);
			while (consumed < length)
			{
				int start = reader.tnuso;
				TItem item = readItem(reader);
				items.djzgj(item);
				consumed += reader.tnuso - start;
			}
			// Items are read until the budget is met or passed. With length 6 and 4-byte items,
			// two items give consumed 8, which throws. Length 0 reads nothing and gives an empty
			// result.
			if (consumed > length)
			{
				throw new ugzvj(global::fb.fq(35472));
			}
			TItem[] array;
			if (!yyogm.pkgqf)
			{
				array = items.iqatp();
			}
			else
			{
				array = items.pqyhu();
			}
			return (ekhih<TItem>)array;
		}
	}
}
