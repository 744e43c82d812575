/*
 * Pairs a value with a release action that runs on the first Dispose; after that, reading Value
 * throws ObjectDisposedException.
 */
using System;
using System.Threading;

namespace przdo
{
	internal class Lease<T0> : IDisposable
	{
		private Action<T0> releaseAction;
		private readonly T0 value;

		public Lease(T0 value, Action<T0> release)
		{
			if (release == null)
			{
				throw new ArgumentNullException(bg.ck(19726));
			}
			releaseAction = release;
			this.value = value;
		}

		public T0 Value
		{
			get
			{
				if (releaseAction == null)
				{
					throw new ObjectDisposedException(roihn.ihwnc(bg.ck(19771), typeof(T0).FullName));
				}
				return value;
			}
		}

		public void Dispose()
		{
			// Swapping in null atomically lets only one of several concurrent or repeated Dispose
			// calls run the release action.
			var release = Interlocked.Exchange(ref releaseAction, null);
			if (release != null)
			{
				release(value);
			}
		}
	}
}
