using System;
using System.Threading;

namespace przdo
{
	/// <summary>
	/// A thread-safe counter that calls OnReleased when a Release brings the count down to zero. A
	/// count of zero means released; further releases return 0 without going negative.
	/// </summary>
	internal abstract class RefCounter
	{
		protected RefCounter(int initialValue)
		{
			if (initialValue >= 0)
			{
				this.count = initialValue;
			}
			else
			{
				throw new ArgumentOutOfRangeException(bg.ck(19751));
			}
		}

		protected abstract void OnReleased();

		private int count;

		public int AddRef()
		{
			return Interlocked.Increment(ref this.count);
		}

		public int Release()
		{
			// This check and the decrement are not one atomic step, so concurrent Release calls
			// near zero can still push the count below zero.
			if (this.count == 0)
			{
				return 0;
			}
			int remaining = Interlocked.Decrement(ref this.count);
			if (remaining == 0)
			{
				// Runs only on the call whose decrement lands exactly on zero.
				this.OnReleased();
			}

			return remaining;
		}

		public int Count
		{
			get
			{
				return this.count;
			}
		}

		/// <summary>
		/// value may be negative. Unlike Release, this never triggers OnReleased, even when the
		/// result is zero.
		/// </summary>
		public int Add(int value)
		{
			return Interlocked.Add(ref this.count, value);
		}

		public override string ToString()
		{
			return roihn.ihwnc(bg.ck(19920), this.count);
		}

		/// <summary>
		/// Wraps the specified disposable object in a reference counter.
		/// The object will be disposed when all its users release the reference using
		/// the <see cref="Release">Release</see> method.
		/// </summary>
		/// <typeparam name="TDisposable">The type of the wrapped object.</typeparam>
		/// <param name="disposableValue">The object to dispose when the reference does not have any users</param>
		/// <returns>The newly created reference counted wrapper.</returns>
		public static RefCountedDisposable<TDisposable> Wrap<TDisposable>(TDisposable disposableValue) where TDisposable : class, IDisposable
		{
			if (disposableValue == null)
			{
				throw new ArgumentNullException(bg.ck(19933));
			}
			// Starts at 1, so the caller already owns one reference.
			return new RefCountedDisposable<TDisposable>(1, disposableValue);
		}
	}
}
