using System;

namespace rtuin
{
	/// <summary>
	/// Semantic abstraction on top of Either{TLeft,TRight} aka discriminated union aka sum aka disjoint union.
	/// </summary>
	internal static class yzfbq
	{
		public static slddj<TResult> mevsy<TResult>(this mnnyq p0)
		{
			// Relies on a conversion on slddj, so the error is carried as the left side.
			return (slddj<TResult>)p0;
		}

		public static slddj<TResult> utuyr<TResult>(this TResult p0)
		{
			return (slddj<TResult>)p0;
		}

		/// <summary>
		/// Functor mapping
		/// </summary>
		public static slddj<TRR> gcdwx<TR, TRR>(this slddj<TR> p0, gwgvz<TR, TRR> p1)
		{
			// cuzqk set means the left, error side; the mapper runs only on the right value and
			// errors pass through unchanged.
			if (!p0.cuzqk)
				return (slddj<TRR>)p1((TR)p0.fbvlt);
			return new slddj<TRR>(p0.ntwse);
		}

		/// <summary>
		/// Maps the right value by <paramref name="p2"/> and the left value by <paramref name="p1"/>.
		/// </summary>
		public static slddj<TRR> yyxli<TR, TRR>(this slddj<TR> p0, gwgvz<mnnyq, mnnyq> p1, gwgvz<TR, TRR> p2)
		{
			// Unlike gcdwx, the error side is also transformed, by p1.
			if (!p0.cuzqk)
				return (slddj<TRR>)p2((TR)p0.fbvlt);
			return (slddj<TRR>)p1(p0.ntwse);
		}

		/// <summary>
		/// Functor mapping
		/// </summary>
		public static slddj<TRR> dzpmg<TR, TRR>(this slddj<TR> p0, gwgvz<TR, TRR> p1)
		{
			return gcdwx<TR, TRR>(p0, p1);
		}

		/// <summary>
		/// Functor mapping
		/// </summary>
		/// <typeparam name="TR"></typeparam>
		/// <typeparam name="TA1"></typeparam>
		/// <typeparam name="TA2"></typeparam>
		/// <typeparam name="TRR"></typeparam>
		/// <param name="p0"></param>
		/// <param name="p1">TR -> TA1 -> TA2 -> TRR</param>
		/// <param name="p2"></param>
		/// <param name="p3"></param>
		/// <returns></returns>
		public static slddj<TRR> hfxpq<TR, TA1, TA2, TRR>(this slddj<TR> p0, System.Func<TR, TA1, TA2, TRR> p1, TA1 p2, TA2 p3)
		{
			if (!p0.cuzqk)
				return (slddj<TRR>)p1((TR)p0.fbvlt, p2, p3);
			return new slddj<TRR>(p0.ntwse);
		}

		/// <summary>
		/// Functor mapping
		/// </summary>
		/// <typeparam name="TR"></typeparam>
		/// <typeparam name="TA1"></typeparam>
		/// <typeparam name="TRR"></typeparam>
		/// <param name="p0"></param>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		/// <returns></returns>
		public static slddj<TRR> hqbav<TR, TA1, TRR>(this slddj<TR> p0, System.Func<TR, TA1, TRR> p1, TA1 p2)
		{
			if (!p0.cuzqk)
				return (slddj<TRR>)p1((TR)p0.fbvlt, p2);
			return new slddj<TRR>(p0.ntwse);
		}

		/// <summary>
		/// Monadic mapping
		/// </summary>
		public static slddj<TRR> zqzvw<TR, TRR>(this slddj<TR> p0, gwgvz<TR, slddj<TRR>> p1)
		{
			// The binder returns a slddj itself, so its own error short-circuits the chain.
			if (!p0.cuzqk) // right
				return p1((TR)p0.fbvlt);
			return new slddj<TRR>(p0.ntwse);
		}

		/// <summary>
		/// Monadic mapping
		/// </summary>
		public static slddj<TRR> prlje<TR, TRR>(this slddj<TR> p0, gwgvz<TR, slddj<TRR>> p1)
		{
			return zqzvw<TR, TRR>(p0, p1);
		}

		/// <summary>
		/// Monadic mapping between TL, TR where results are different
		/// </summary>
		/// <typeparam name="TR"></typeparam>
		/// <typeparam name="TRR"></typeparam>
		/// <typeparam name="TRRR"></typeparam>
		/// <param name="p0"></param>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		/// <returns></returns>
		public static slddj<TRRR> lnzvh<TR, TRR, TRRR>(this slddj<TR> p0, gwgvz<TR, slddj<TRR>> p1, Func<TR, TRR, TRRR> p2)
		{
			// Both values must be right; the first error met, outer then inner, is returned and p2
			// never runs.
			if (p0.cuzqk == false) // right
			{
				var p01 = p1((TR)p0.fbvlt);

				// p2 receives the original value as well as the bound result, so the pair can be
				// combined.
				if (!p01.cuzqk)
					return (slddj<TRRR>)p2((TR)p0.fbvlt, p01.fbvlt);
				return new slddj<TRRR>(p01.ntwse);
			}
			return new slddj<TRRR>(p0.ntwse);
		}

		/// <summary>
		/// Monadic mapping
		/// </summary>
		/// <typeparam name="TR"></typeparam>
		/// <typeparam name="TA1"></typeparam>
		/// <typeparam name="TRR"></typeparam>
		/// <param name="p0"></param>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		/// <returns></returns>
		public static slddj<TRR> wrqro<TR, TA1, TRR>(this slddj<TR> p0, System.Func<TR, TA1, slddj<TRR>> p1, TA1 p2)
		{
			// Extra arguments are passed through so callers need no closure; any error returns
			// before p1 is called.
			if (p0.cuzqk) return new slddj<TRR>(p0.ntwse);
			return p1((TR)p0.fbvlt, p2);
		}

		/// <summary>
		/// Monadic mapping
		/// </summary>
		/// <param name="p0"></param>
		/// <param name="p1">TR -> TA1 -> (TA2 -> TRR)</param>
		/// <param name="p2"></param>
		/// <param name="p3"></param>
		public static slddj<TRR> rrbdw<TR, TA1, TA2, TRR>(this slddj<TR> p0, System.Func<TR, TA1, TA2, slddj<TRR>> p1, TA1 p2, TA2 p3)
		{
			if (p0.cuzqk) return new slddj<TRR>(p0.ntwse);

			return p1((TR)p0.fbvlt, p2, p3);
		}

		/// <summary>
		/// Monadic mapping
		/// </summary>
		/// <param name="p0"></param>
		/// <param name="p1">TR -> TA1 -> (TA2 -> TRR)</param>
		/// <param name="p2"></param>
		/// <param name="p3"></param>
		public static slddj<TRR> ttcvq<TR, TA1, TA2, TA3, TRR>(this slddj<TR> p0, System.Func<TR, TA1, TA2, TA3, slddj<TRR>> p1, TA1 p2, TA2 p3, TA3 p4)
		{
			if (p0.cuzqk) return new slddj<TRR>(p0.ntwse);

			return p1((TR)p0.fbvlt, p2, p3, p4);
		}

		/// <summary>
		/// Monadic mapping
		/// </summary>
		/// <param name="p0"></param>
		/// <param name="p1">TR -> TA1 -> (TA2 -> TRR)</param>
		/// <param name="p2"></param>
		/// <param name="p3"></param>
		public static slddj<TRR> nssql<TR, TA1, TA2, TA3, TA4, TRR>(this slddj<TR> p0, System.Func<TR, TA1, TA2, TA3, TA4, slddj<TRR>> p1, TA1 p2, TA2 p3, TA3 p4, TA4 p5)
		{
			if (p0.cuzqk) return new slddj<TRR>(p0.ntwse);

			return p1((TR)p0.fbvlt, p2, p3, p4, p5);
		}

		/// <summary>
		/// Monadic mapping
		/// </summary>
		/// <param name="p0"></param>
		/// <param name="p1">TR -> TA1 -> (TA2 -> TRR)</param>
		/// <param name="p2"></param>
		/// <param name="p3"></param>
		public static slddj<TRR> xnmjv<TR, TA1, TA2, TA3, TA4, TA5, TRR>(this slddj<TR> p0, System.Func<TR, TA1, TA2, TA3, TA4, TA5, slddj<TRR>> p1, TA1 p2, TA2 p3, TA3 p4, TA4 p5, TA5 p6)
		{
			if (p0.cuzqk) return new slddj<TRR>(p0.ntwse);

			return p1((TR)p0.fbvlt, p2, p3, p4, p5, p6);
		}
	}
}
