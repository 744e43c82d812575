/*
 * Defers building a string: every ToString call reruns the stored delegate.
 */
using System;

namespace Rebex.IO.Compression
{
	internal struct LazyString
	{
		private Func<string> _func;

		public LazyString(Func<string> func)
		{
			_func = func;
		}

		public override string ToString()
		{
			return _func();
		}
	}
}
