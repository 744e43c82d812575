/*
 * Typed recursion breaker adding an ekiug<T> break result, which WithBreaker reads after Enter.
 */
using System;

namespace draralor
{
	internal interface IRecursionBreaker<T> : IRecursionBreaker, IDisposable
	{
		ekiug<T> GetBreakResult();
	}
}
