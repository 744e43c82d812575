/*
 * Wraps one TState value. UpdateAsync hands each callback to an AsyncLock, passing the current
 * state and SetState as its setter. Plain reads and writes take a monitor lock on that same
 * AsyncLock object.
 */
using System;
using System.Threading.Tasks;

namespace Rebex.Common.Internal
{
	/// <summary>
	/// Holds a state value and serializes asynchronous operations that read and replace it.
	/// </summary>
	internal class AsyncStateHolder<TState> : IDisposable
	{
		private TState _state;
		private readonly AsyncLock _lock = new AsyncLock();

		public AsyncStateHolder(TState initialState)
		{
			SetState(initialState);
		}

		public TState State
		{
			get
			{
				lock (_lock)
				{
					return _state;
				}
			}
		}

		public void Dispose()
		{
			_lock.Dispose();
		}

		public Task UpdateAsync(Func<TState, StateSetter, Task> action)
		{
			// State is read inside the lambda, so the callback sees the value current when
			// RunAsync invokes it, not the value at the moment UpdateAsync was called.
			return _lock.RunAsync(() => action(State, SetState), null);
		}

		public Task<T> UpdateAsync<T>(Func<TState, StateSetter, Task<T>> action)
		{
			return _lock.RunAsync<T>(() => action(State, SetState), null);
		}

		private void SetState(TState state)
		{
			lock (_lock)
			{
				_state = state;
			}
		}

		public delegate void StateSetter(TState state);
	}
}
