/*
 * Manages an array obtained from pnotw<T0>.ltewr, keeping live items in the window [offset, offset
 * + zyuab), with consumed space before it and free space after it. Producers write into the free
 * tail through sdelv, yunfj or hqcsf and commit with ibocg. Consumers read the live window through
 * yqulm, aykik or tchgx and drop items from the front with fwjjo. The array goes back to the same
 * source on Dispose or on growth, or is handed on by rgqos, after which this instance no longer
 * holds it.
 */
using System;
using System.Threading;

namespace swhhl
{
	internal class lbnqo<T0> : IDisposable
	{
		private T0[] items;
		private int offset;
		private int used;

		public lbnqo(int capacity)
		{
			items = pnotw<T0>.ltewr.gbnjk(capacity);
		}

		public int zyuab
		{
			get { return used; }
			private set { used = value; }
		}

		public int ramew
		{
			get { return items.Length; }
		}

		/// <summary>
		/// Commits count newly written items; zero or negative counts are ignored. It throws when
		/// count exceeds the space after the live window, e.g. length 16, offset 4 and zyuab 10
		/// allow at most 2.
		/// </summary>
		public void ibocg(int count)
		{
			if (count > 0)
			{
				if (count > ramew - zyuab - offset)
					throw new ArgumentOutOfRangeException();
				zyuab += count;
			}
		}

		public void ledgn()
		{
			zyuab = 0;
		}

		/// <summary>
		/// Consumes count items from the front by moving the window start; count is not checked
		/// against zyuab.
		/// </summary>
		public void fwjjo(int count)
		{
			offset += count;
			zyuab -= count;
		}

		public void Dispose()
		{
			// Exchanging with null ensures the array is handed back at most once, even if Dispose
			// runs twice.
			var buffer = Interlocked.Exchange(ref items, null);
			if (buffer != null)
				pnotw<T0>.ltewr.yisxw(buffer, false);
		}

		public ozmqy<ArraySegment<T0>> rgqos()
		{
			// Detaching the array makes a later Dispose do nothing; the result receives the live
			// window together with the pool.
			var buffer = Interlocked.Exchange(ref items, null);
			if (buffer == null)
				throw new ObjectDisposedException("array");
			return qtjmg.bmmjg<T0>(buffer, offset, zyuab, pnotw<T0>.ltewr);
		}

		public void mdtsf(int capacity)
		{
			// Grows only when capacity exceeds the current length. Live items move to index 0 of
			// the new array, e.g. offset 3 and zyuab 5 copy items[3..8) to [0..5).
			if (capacity <= ramew)
				return;

			var newBuffer = pnotw<T0>.ltewr.gbnjk(capacity);
			Array.Copy(items, offset, newBuffer, 0, zyuab);

			pnotw<T0>.ltewr.yisxw(items, false);

			offset = 0;
			items = newBuffer;
		}

		public ArraySegment<T0> yqulm()
		{
			return new ArraySegment<T0>(items, offset, zyuab);
		}

		public ArraySegment<T0> gcupx(int length)
		{
			if (length > zyuab)
				throw new ArgumentOutOfRangeException(nameof(length), "Not enough items in the buffer");

			return new ArraySegment<T0>(items, offset, length);
		}

		public urpyx<T0> vzxfw(int length)
		{
			if (length > zyuab)
				throw new ArgumentOutOfRangeException(nameof(length), "Not enough items in the buffer");

			return new urpyx<T0>(items, offset, length);
		}

		public ArraySegment<T0> sdelv()
		{
			// Compacting first makes all free space available: with length 16, offset 4 and zyuab
			// 6, the result starts at 6 and holds 10 slots.
			SeekEmpty();
			var loc = offset + zyuab;
			return new ArraySegment<T0>(items, loc, items.Length - loc);
		}

		public int aykik(bcgqu<T0> action)
		{
			var section = yqulm();
			// The action returns how many items it used, and exactly that many are consumed from
			// the front.
			var count = action(section);
			fwjjo(count);
			return count;
		}

		public async void tchgx(llzqh<T0> action)
		{
			var section = yqulm();
			var consume = await fchnm.jpucs(action(section), false);
			fwjjo(consume);
		}

		public int yunfj(dbrsw<T0> action)
		{
			var section = sdelv();
			var count = action(section);
			ibocg(count);
			return count;
		}

		public async zeodo<int> hqcsf(hebwp<T0> action)
		{
			var section = sdelv();
			var count = await fchnm.jpucs(action(section), false);
			ibocg(count);
			return count;
		}

		private void SeekEmpty()
		{
			if (offset <= 0)
				return;

			if (zyuab > 0)
				Array.Copy(items, offset, items, 0, zyuab);

			offset = 0;
		}
	}
}
