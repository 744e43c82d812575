/*
 * Extension methods over supgy views: joining several views into one, zeroing their items, adding
 * default-filled items through vnriy and tsbos, and summing int or long views with overflow
 * checks. Empty views (ffiau) short-circuit wherever they are tested.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace idwzl
{
	internal static class pncid
	{
		// --- concatenation

		public static supgy<T> tlgcy <T> (this supgy<T> av1, params supgy<T>[] arrayViews) {
			if (arrayViews == null)
				throw new ArgumentNullException("arrayViews");

			return pncid.tqamf(qmlmh.keclm(arrayViews, av1));
		}

		public static supgy<T> wihis <T> (this supgy<T> av1, supgy<T> av2) {
			// Empty inputs are dropped instead of wrapped: two empties give jyiin, and one empty
			// gives the other view unchanged.
			if (av1.ffiau && av2.ffiau)
				return supgy<T>.jyiin;

			if (av1.ffiau)
				return av2;

			if (av2.ffiau)
				return av1;

			return new supgy<T> (new[] { av1, av2 });
		}

		public static supgy<T> tqamf <T> (this IEnumerable<supgy<T>> arrayViews) {
			if (arrayViews == null)
				throw new ArgumentNullException("arrayViews");

			return new supgy<T> (arrayViews.ToArray ());
		}

		public static supgy<T> ueloi <T> (this supgy<T> av, IEnumerable<supgy<T>> arrayViews) {
			if (arrayViews == null)
				throw new ArgumentNullException("arrayViews");

			return pncid.tqamf(qmlmh.keclm(arrayViews, av));
		}

		// --- clearing

		public static supgy<byte> nuect (this supgy<byte> av) {
			if (av.ffiau)
				return av;


			// When vbzsk is set, one Array.Clear over ayntb from mlwpx for ncwsp items replaces
			// the element-wise loop.
			if (av.vbzsk) {
				System.Array.Clear (av.ayntb, av.mlwpx, av.ncwsp);
				return av;
			}

			for (var i = 0; i < av.gecka; i++)
				av [i] = 0;

			return av;
		}

		/// <summary>
		/// Same as nuect, but for any item type, writing default(T).
		/// </summary>
		public static supgy<T> xskbs <T> (this supgy<T> av) {
			if (av.ffiau)
				return av;


			if (av.vbzsk) {
				System.Array.Clear (av.ayntb, av.mlwpx, av.ncwsp);
				return av;
			}

			for (var i = 0; i < av.gecka; i++)
				av [i] = default (T);

			return av;
		}

		// --- allocation

		public static supgy<T> zncne <T>(this supgy<T> av, int numberOfItems) {
			if (numberOfItems < 0)
				throw new ArgumentOutOfRangeException ("numberOfItems");

			// Zero returns av itself, with no new array allocated.
			if (numberOfItems == 0)
				return av;
			
			var pre = new T[numberOfItems];
			return av.vnriy (pre);
		}

		public static supgy<T> lmhjt <T>(this supgy<T> av, int numberOfItems) {
			if (numberOfItems < 0)
				throw new ArgumentOutOfRangeException ("numberOfItems");

			if (numberOfItems == 0)
				return av;
			
			var post = new T[numberOfItems];
			return av.tsbos (post);
		}

		// --- sum

		public static int fdufr (this supgy<int> av) {
			if (av.ffiau)
				return 0;

			int sum = 0;
			var end = av.gecka;
			for (var i = 0; i < end; i++) {
				// checked makes overflow throw OverflowException instead of wrapping, e.g.
				// int.MaxValue plus 1.
				sum = checked(sum + av [i]);
			}

			return sum;
		}

		public static long ixczp (this supgy<long> av) {
			if (av.ffiau)
				return 0;

			long sum = 0;
			var end = av.gecka;
			for (var i = 0; i < end; i++) {
				sum = checked(sum + av [i]);
			}

			return sum;
		}
	}
}
