/*
 * Holds one reference that threads can replace atomically through Interlocked.CompareExchange.
 * zzape swaps unconditionally and retries on contention. gzxax and srrbh make a single attempt and
 * report whether it won. The implicit conversion reads the current value and maps a null holder to
 * null.
 */
using System;
using System.Threading;

namespace idwzl
{
	internal class jfetv<T0> where T0 : class
	{
		private T0 currentValue;

		public jfetv ()
		{
			this.currentValue = default (T0);
		}

		public jfetv (T0 initialValue)
		{
			this.currentValue = initialValue;
		}

		public T0 hkntc
		{
			get { return this.currentValue; }
		}

		/// <summary>
		/// Retries until the exchange sees the value it assumed, so it always installs newValue and
		/// returns the value it replaced.
		/// </summary>
		public T0 zzape (T0 newValue)
		{
			var assumed = default (T0);
			var reference = this.currentValue;
			do
			{
				assumed = reference;
				reference = Interlocked.CompareExchange (ref this.currentValue, newValue, assumed);
			} while (!Object.Equals (reference, assumed));
			return (reference); // original
		}

		public bool gzxax (T0 newValue)
		{
			var assumed = this.currentValue;
			var original = Interlocked.CompareExchange (ref this.currentValue, newValue, assumed);

			return (Object.Equals (assumed, original));
		}

		/// <summary>
		/// The comparison receives (current, new); when it returns false, no exchange is attempted.
		/// </summary>
		public bool srrbh (T0 newValue, Func<T0, T0, bool> comparison)
		{
			var original = this.currentValue;

			// not set if comparison says so
			if (!comparison (original, newValue))
				return (false);

			var result = Interlocked.CompareExchange (ref this.currentValue, newValue, original);
			return (Object.Equals (original, result));
		}

		public static implicit operator T0 (jfetv<T0> atomic)
		{
			if (atomic != null)
				return (atomic.hkntc);

			return (default (T0));
		}
	}
}
