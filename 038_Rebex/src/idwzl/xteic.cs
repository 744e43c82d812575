// Written from its callers (ypyzx, the completion strategy that wfcae picks while oqlol.ftcav is off): completion first, then the value.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace idwzl
{
	internal static class xteic
	{
		public static bool ukmgi<T0>(TaskCompletionSource<T0> source, T0 value)
		{
			return source.TrySetResult(value);
		}

		public static void tnuha<T0>(TaskCompletionSource<T0> source, T0 value)
		{
			source.SetResult(value);
		}

		public static bool ydyqn<T0>(TaskCompletionSource<T0> source, IEnumerable<Exception> exceptions)
		{
			return source.TrySetException(exceptions);
		}

		public static bool grchw<T0>(TaskCompletionSource<T0> source, Exception exception)
		{
			return source.TrySetException(exception);
		}

		public static void xpywc<T0>(TaskCompletionSource<T0> source, IEnumerable<Exception> exceptions)
		{
			source.SetException(exceptions);
		}

		public static void dmmia<T0>(TaskCompletionSource<T0> source, Exception exception)
		{
			source.SetException(exception);
		}

		public static void esuii<T0>(TaskCompletionSource<T0> source)
		{
			source.SetCanceled();
		}

		public static bool rvxsg<T0>(TaskCompletionSource<T0> source)
		{
			return source.TrySetCanceled();
		}
	}
}
