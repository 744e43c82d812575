/*
 * Adds LINQ-style operators to gybre, a type holding either a TL or a TR value, so query syntax
 * can chain steps over it. Every operator works through nwvww, which takes one delegate per side
 * and returns what the matching delegate returns. Casts turn the plain results back into gybre.
 * Mapping rewrites one or both sides, while SelectMany and Bind pass a left value through
 * untouched and hand only a right value to the next selector.
 */
namespace swhhl {
    using System;

    /// <summary>Contains static helper methods for language integrated queries (LINQ).</summary>
    [System.Diagnostics.DebuggerStepThrough]
    [nrxir]
	internal static class EitherExtensions {
		#region Left/Right features
		
		/// <summary>LINQ operator Either.MapRight(this Either&lt;TLeft, TRight&gt;, right selector).
		/// </summary>
        [nrxir]
        public static gybre<TL, TRR> MapRight<TL, TR, TRR>(this gybre<TL, TR> either, kgbsq<TR, TRR> selectRightFunc)
		{
            // The check runs before matching, so a null selector fails even for a left value,
            // where it would never be called.
            if (selectRightFunc == null)
            {
				throw new System.ArgumentNullException("selectRightFunc");
			}
            return either.nwvww<gybre<TL, TRR>>(
                delegate(TL left) { 
                    // The left value is kept as is; only the right type parameter changes, through
                    // the cast conversion.
                    return (gybre<TL, TRR>)left; 
                }
                , delegate(TR right) { 
                    return (gybre<TL, TRR>)selectRightFunc(right); 
                }
            );
		}

        /// <summary>LINQ operator Either.MapLeftRight(this Either&lt;TLeft, TRight&gt;, left selector, right selector).
        /// </summary>
        [nrxir]
        public static gybre<TRL, TRR> MapLeftRight<TL, TR, TRL, TRR>(this gybre<TL, TR> either, kgbsq<TL, TRL> selectLeftFunc, kgbsq<TR, TRR> selectRightFunc)
		{
			if (selectLeftFunc == null)
			{
				throw new System.ArgumentNullException("selectLeftFunc");
			}
			if (selectRightFunc == null)
			{
				throw new System.ArgumentNullException("selectRightFunc");
			}
            return either.nwvww<gybre<TRL, TRR>>(
                delegate(TL left) { 
                    return (gybre<TRL, TRR>)selectLeftFunc(left); 
                }
                , delegate(TR right) { 
                    return (gybre<TRL, TRR>)selectRightFunc(right); 
                }
            );
		}
		#endregion
		
		#region SelectMany

  		/// <summary>LINQ operator Either.SelectMany(this Either&lt;TLeft, TRight&gt;, Either&lt;TLeft, TResult&gt;).
        /// </summary>
        [nrxir]
        public static gybre<TL, TRR> SelectMany<TL, TR, TRR>(this gybre<TL, TR> either, kgbsq<TR, gybre<TL, TRR>> eitherSelector)
		{
			if (eitherSelector == null)
			{
				throw new System.ArgumentNullException("eitherSelector");
			}
            // A left value short-circuits and eitherSelector is not called. A right value's
            // selector result is returned unchanged, so it may itself be left.
            return either.nwvww<gybre<TL, TRR>>(
                delegate(TL left) {
                    return (gybre<TL, TRR>)left;
                }
                , eitherSelector);
        }

        /// <summary>SelectMany alias</summary>
        [nrxir]
        public static gybre<TL, TRR> Bind<TL, TR, TRR>(this gybre<TL, TR> either, kgbsq<TR, gybre<TL, TRR>> eitherSelector)
        {
            // Null checking is left to SelectMany.
            return SelectMany<TL, TR, TRR>(either, eitherSelector);
        }

        /// <summary>LINQ operator Either.SelectMany(this Either&lt;TLeft, TRight&gt;, Either&lt;TLeft, TRight&gt;, result selector).
        /// </summary>
        [nrxir]
        public static gybre<TL, TRRR> SelectMany<TL, TR, TRR, TRRR>(this gybre<TL, TR> either, kgbsq<TR, gybre<TL, TRR>> eitherSelector, jfpio<TR, TRR, TRRR> resultSelector)
		{
			if (eitherSelector == null)
			{
				throw new System.ArgumentNullException("eitherSelector");
			}
			if (resultSelector == null)
			{
				throw new System.ArgumentNullException("resultSelector");
			}
            // The inner delegate runs only when both steps ended on the right. That is why
            // either.ybadi, taken from the original value, can be paired with the second step's
            // right value.
            return SelectMany<TL, TRR, TRRR>(SelectMany<TL, TR, TRR>(either, eitherSelector), 
                delegate(TRR right) {
                    return new gybre<TL, TRRR>(resultSelector(either.ybadi, right));
                }
            );
		}
		#endregion
	}
}
