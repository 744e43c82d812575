/*
 * Gathers small helpers. qmzih hands out a clock delegate that returns DateTime.UtcNow. mnuwa
 * creates furqm instances from a buffer or empty, and its release method does nothing. gmgga
 * passes the backing arrays of a byte buffer to a wiping routine and flattens nested segments
 * along the way. ggrzk maps an exception to an alert description. wkhjb reads values from a kzbmk
 * reader, where jmvuy is the read position and btjeb is the end.
 */
namespace swhhl
{
	using global::System;
	using global::Rebex.Net.Tls13;

	internal static class qmzih
	{
		/// <summary>
		/// A single shared delegate, so every call to jhibv returns the same instance.
		/// </summary>
		private static readonly mrdfz<DateTime> utcNowProvider = () => DateTime.UtcNow;

		public static mrdfz<DateTime> jhibv()
		{
			return utcNowProvider;
		}
	}

	internal class mnuwa : rbvwd
	{
		public override furqm abkga(urpyx<byte> buffer)
		{
			return new furqm(buffer);
		}

		public override furqm ssvbd()
		{
			return new furqm();
		}

		/// <summary>
		/// Does nothing, so items handed back are not recycled or reset.
		/// </summary>
		public override void nqowe(furqm item)
		{
		}
	}

	[nrxir]
	internal static class gmgga
	{
		[nrxir]
		public static void vhgna(urpyx<byte> buffer)
		{
			if (!vsqaq.lvaqz)
			{
				return;
			}

			if (buffer.yoipz)
			{
				return;
			}

			// A buffer backed by one array is passed on directly. Otherwise its segments are
			// collected first, and each collected array that is not null is passed to yisxw.
			if (buffer.ileaz)
			{
				vdhya<byte>.vxsaj.yisxw(buffer.dcwdo, vsqaq.iabna);
				return;
			}

			var arrays = new akkht<byte[]>();
			qbqwn(buffer, arrays);
			foreach (var array in arrays)
			{
				if (array != null)
				{
					vdhya<byte>.vxsaj.yisxw(array, vsqaq.iabna);
				}
			}
		}

		/// <summary>
		/// Walks the segments depth first. Segments marked silkn are recursed into, and the others
		/// add their backing array in order. An array shared by two segments is added twice.
		/// </summary>
		private static void qbqwn(urpyx<byte> buffer, akkht<byte[]> arrays)
		{
			foreach (var segment in buffer.gopks)
			{
				if (segment.silkn)
				{
					qbqwn(segment, arrays);
					continue;
				}

				arrays.whxru(segment.dcwdo);
			}
		}
	}

	[nrxir]
	internal static class ggrzk
	{
		[nrxir]
		public static rbbeh hpvep(Exception exception)
		{
			if (exception == null)
			{
				throw new ArgumentNullException(nameof(exception));
			}

			var tls13Exception = exception as Tls13Exception;
			if (tls13Exception == null)
			{
				return rbbeh.fajvn;
			}

			var alert = tls13Exception.Tls13Alert;

			return alert.lhwxa(value => value.rwjat, () => rbbeh.fajvn);
		}
	}

	[nrxir]
	internal static class wkhjb
	{
		[nrxir]
		public static ziqec ohwhv(kzbmk reader)
		{
			if (reader == null)
			{
				throw new ArgumentNullException(nameof(reader));
			}

			// The three values are passed to ziqec in reverse order, so the value read last
			// becomes the first argument.
			var first = reader.womna();
			var second = reader.womna();
			var third = reader.womna();

			return new ziqec(third, second, first);
		}

		[nrxir]
		public static urpyx<byte> hwxuj(kzbmk reader, int length)
		{
			if (reader == null)
			{
				throw new ArgumentNullException(nameof(reader));
			}

			// A zero length returns uyazc.rdaog without touching the reader.
			return length == 0 ? uyazc.rdaog : reader.rqnvs(length);
		}

		[nrxir]
		public static TITem[] lpvit<TITem>(kzbmk reader, kgbsq<kzbmk, TITem> readItem, int numberOfElements)
		{
			if (reader == null)
			{
				throw new ArgumentNullException(nameof(reader));
			}

			if (numberOfElements < 0)
			{
				throw new ArgumentOutOfRangeException(nameof(numberOfElements));
			}

			// A count of zero returns an empty array and calls readItem zero times.
			var items = new TITem[numberOfElements];
			for (var i = 0; i < numberOfElements; i++)
			{
				items[i] = readItem(reader);
			}

			return items;
		}

		[nrxir]
		public static bool omxpu(kzbmk reader)
		{
			if (reader == null)
			{
				throw new ArgumentNullException(nameof(reader));
			}

			// True once the read position has reached the end.
			return reader.jmvuy == reader.btjeb;
		}

		[nrxir]
		public static string vnehq(kzbmk reader, int length)
		{
			if (reader == null)
			{
				throw new ArgumentNullException(nameof(reader));
			}

			if (length < 0)
			{
				throw new ArgumentOutOfRangeException(nameof(length));
			}

			// Checks the length against the bytes left before decoding. For example, with vhtrj 4,
			// position 10 and length 3, array indices 14 to 16 are decoded, and then the position
			// advances by 3.
			if (length > (reader.btjeb - reader.jmvuy))
			{
				throw new gmdas("Not enough data available.");
			}

			var buffer = reader.yevxo().ucasu();
			var result = global::Rebex.EncodingTools.ASCII.GetString(buffer.dcwdo, buffer.vhtrj + reader.jmvuy, length);
			reader.hbxlo(length);

			return result;
		}

		[nrxir]
		public static urpyx<byte> wwgvi(kzbmk reader)
		{
			if (reader == null)
			{
				throw new ArgumentNullException(nameof(reader));
			}

			// Slices the underlying buffer from the current position. Unlike vnehq, this does not
			// call hbxlo, so these slicing helpers leave the position as it was.
			return reader.yevxo().xborl(reader.jmvuy);
		}

		[nrxir]
		public static urpyx<byte> zppqb(kzbmk reader, int offset, int count)
		{
			if (reader == null)
			{
				throw new ArgumentNullException(nameof(reader));
			}

			return reader.yevxo().qqqbi(reader.jmvuy + offset, count);
		}

		[nrxir]
		public static urpyx<byte> yxelx(kzbmk reader, int offset)
		{
			if (reader == null)
			{
				throw new ArgumentNullException(nameof(reader));
			}

			return reader.yevxo().xborl(reader.jmvuy + offset);
		}

		/// <summary>
		/// Reads whole items until the bytes consumed reach length, measuring each item by how far
		/// the position moves. With length 5 and 2-byte items, the totals run 2, 4, 6, and the
		/// final 6 overruns the length and throws. A length of 0 reads nothing.
		/// </summary>
		[nrxir]
		public static urpyx<TItem> rgfdt<TItem>(kzbmk reader, kgbsq<kzbmk, TItem> readItem, int length)
		{
			var bytesRead = 0;
			var items = eszpg.ueksf<TItem>(8);

			while (bytesRead < length)
			{
				var start = reader.jmvuy;
				var item = readItem(reader);
				items.mwiyb(item);
				bytesRead += reader.jmvuy - start;
			}

			if (bytesRead > length)
			{
				throw new Tls13SyntaxException("Invalid raw (byte[]) data for extension.");
			}

			// vsqaq.ejifs decides which of the two forms of the collected list is returned.
			return (urpyx<TItem>)(vsqaq.ejifs ? items.sdayb() : items.vmffw());
		}
	}
}
