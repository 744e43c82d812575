using System;
using System.Collections.Generic;

namespace swhhl
{
	/// <summary>
	/// A helper class for <see cref='swhhl.urpyx{T}'/>.
	/// </summary>
	[nrxir]
	internal static class fdiln
	{
		/// <summary>
		/// Concatenates the specified <see cref="urpyx{T}">array views</see>.
		/// </summary>
		[nrxir]
		public static urpyx<T> kyquw<T>(urpyx<T> first, params urpyx<T>[] arrayViews)
		{
			// Only the params array is checked; first is passed on to uhyjs.fqmsy together with
			// it.
			if (arrayViews == null)
			{
				throw new ArgumentNullException("arrayViews");
			}
			return dcski(uhyjs.fqmsy(arrayViews, first));
		}

		[nrxir]
		public static urpyx<T> amtdp<T>(urpyx<T> arrayView, urpyx<T> another)
		{
			// When one side has yoipz set, the other view is returned as it is and no composite
			// view is built. When both do, the shared esccl instance is returned.
			if (arrayView.yoipz && another.yoipz)
			{
				return urpyx<T>.esccl;
			}
			if (arrayView.yoipz)
			{
				return another;
			}
			if (another.yoipz)
			{
				return arrayView;
			}

			return new urpyx<T>(new urpyx<T>[] {arrayView, another});
		}

		[nrxir]
		public static urpyx<T> dcski<T>(IEnumerable<urpyx<T>> arrayViews)
		{
			if (arrayViews == null)
			{
				throw new ArgumentNullException("arrayViews");
			}

            return new urpyx<T>(yzjwh.rldjs(arrayViews));
		}

		[nrxir]
		public static urpyx<T> qinal<T>(urpyx<T> first, IEnumerable<urpyx<T>> arrayViews)
		{
			if (arrayViews == null)
			{
				throw new ArgumentNullException("arrayViews");
			}
			return dcski(uhyjs.fqmsy(arrayViews, first));
		}

		/// <summary>
		/// Fills the specified view with zeros.
		/// </summary>
		/// <param name="arrayView"></param>
		/// <returns>Returns the <paramref name="arrayView"/>.</returns>
		[nrxir]
		public static urpyx<byte> rzvdp(urpyx<byte> arrayView)
		{
			// prerequisites
			if (arrayView.yoipz)
			{
				return arrayView;
			}

			// try fast way
			if (arrayView.ileaz)
			{
				// The fast path clears the backing array in one call. The loop below writes caprc
				// items one at a time through the indexer. Both paths return the same view, so
				// calls can be chained.
				Array.Clear(arrayView.dcwdo, arrayView.vhtrj, arrayView.blcmy);
				return arrayView;
			}

			// fallback to indexer access
			for (int i = 0; i < arrayView.caprc; i++)
			{
				arrayView[i] = 0;
			}

			// return
			return arrayView;
		}

		/// <summary>
		/// Fills the specified view with default values of <typeparamref name="T"/>.
		/// </summary>
		/// <param name="view"></param>
		/// <returns></returns>
		[nrxir]
		public static urpyx<T> hxszg<T>(urpyx<T> view)
		{
			// prerequisites
			if (view.yoipz)
			{
				return view;
			}

			// try fast way
			if (view.ileaz)
			{
				// Same two paths as rzvdp, clearing to default(T) instead of byte zero.
				Array.Clear(view.dcwdo, view.vhtrj, view.blcmy);
				return view;
			}

			// fallback to indexer access
			for (int i = 0; i < view.caprc; i++)
			{
				view[i] = default(T);
			}

			// return
			return view;
		}

		[nrxir]
		public static urpyx<T> zkepl<T>(urpyx<T> arrayView, int numberOfItems)
		{
			// Negative counts throw; zero returns arrayView unchanged without allocating.
			if (numberOfItems < 0)
			{
				throw new ArgumentOutOfRangeException("numberOfItems");
			}

			if (numberOfItems == 0)
			{
				return arrayView;
			}

			// A fresh array of numberOfItems default values is handed to mhdix; for example, 3
			// gives three zeros for byte.
			var tmp = new T[numberOfItems];
			return arrayView.mhdix(tmp);
		}

		[nrxir]
		public static urpyx<T> frrjp<T>(urpyx<T> arrayView, int numberOfItems)
		{
			if (numberOfItems < 0)
			{
				throw new ArgumentOutOfRangeException("numberOfItems");
			}

			if (numberOfItems == 0)
			{
				return arrayView;
			}

			// Same as zkepl, but the default-filled array goes to bdexv.
			var tmp = new T[numberOfItems];
			return arrayView.bdexv(tmp);
		}

		/// <summary>
		/// Calculates a sum of all numbers in the specified <see cref="urpyx{T}">array view</see>.
		/// </summary>
		[nrxir]
		public static int aspuy(urpyx<int> arrayView)
		{
			// A view with yoipz set sums to 0 without reading any item.
			if (arrayView.yoipz)
			{
				return 0;
			}

			int retval = 0;
			int i;
			int max;
			for (i = 0, max = arrayView.caprc; i < max; i++)
			{
				// checked makes overflow throw OverflowException instead of wrapping, so
				// {int.MaxValue, 1} throws rather than returning int.MinValue.
				retval = checked(retval + arrayView[i]);
			}
			return retval;
		}

		/// <summary>
		/// Calculates a sum of all numbers in the specified <see cref="urpyx{T}">array view</see>.
		/// </summary>
		/// <returns><c>0</c> when <paramref name="arrayView"/> is empty.</returns>
		[nrxir]
		public static long tqgkr(urpyx<long> arrayView)
		{
			if (arrayView.yoipz)
			{
				return 0L;
			}

			long retval = 0L;
			int i;
			int max;
			for (i = 0, max = arrayView.caprc; i < max; i++)
			{
				// The same overflow rule holds for long: long.MaxValue plus 1 throws.
				retval = checked(retval + arrayView[i]);
			}

			return retval;
		}
	}
}
