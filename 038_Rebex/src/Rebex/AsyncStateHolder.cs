/*
 * Holds one TState value and lets async callbacks read and replace it. RunAsync hands its work to
 * the AsyncLock's ExecuteAsync. Inside that work it copies the current value under a monitor lock
 * on the same object, then passes the copy and SetState to the callback.
 */
using System;
using System.Threading.Tasks;

namespace Rebex
{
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

		public Task RunAsync(Func<TState, StateSetter, Task> action)
		{
			return _lock.ExecuteAsync(() =>
			{
				TState state;
				// Reassigning the value through the setter later does not change the argument
				// already passed to the callback.
				lock (_lock)
				{
					state = _state;
				}
				return action(state, SetState);
			}, null);
		}

		public Task<T> RunAsync<T>(Func<TState, StateSetter, Task<T>> action)
		{
			return _lock.ExecuteAsync<T>(() =>
			{
				TState state;
				lock (_lock)
				{
					state = _state;
				}
				return action(state, SetState);
			}, null);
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
