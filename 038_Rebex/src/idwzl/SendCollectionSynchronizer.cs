/*
 * Holds a value of T and runs asynchronous callbacks on it one at a time through LocalHolder. Each
 * callback gets the current value and Preserve as its setter, so it can replace the value. NewGet
 * and Preserve also take a monitor lock on the LocalHolder instance for reads and writes made
 * outside those callbacks.
 */
using System.Threading.Tasks;
using System;

namespace idwzl
{
	internal class SendCollectionSynchronizer<T> : IDisposable
	{
		private T inner;

		private readonly LocalHolder
			harMySo_lock = new();

		public SendCollectionSynchronizer(T inner)
		{
			Preserve(inner);
		}

		public T NewGet
		{
			get
			{
				lock(harMySo_lock)
				{
					return this.inner;
				}
			}
		}

		public void Dispose()
		{
			this.harMySo_lock.Dispose();
		}
		
		public Task SafeChange(
			Func<T, InRange, Task> carryOut) =>
				this.harMySo_lock.RunCallFreeForSync(() =>
					carryOut(this.NewGet, this.Preserve));

		public System.Threading.Tasks.Task<TResult> OnFirmly<TResult>(
			Func<T, InRange, System.Threading.Tasks.Task<TResult>> request)
		{
			return this.harMySo_lock.Call(() =>
				request(this.NewGet, this.Preserve));
		}

		private void Preserve(T inner)
		{
			lock(harMySo_lock)
			{
				this.inner = inner;
			}
		}

		public delegate void InRange(T state);
	}
}
