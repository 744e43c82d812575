/*
 * Pairs a ProcessingQueue with a state value. Each queued operation receives the state that is
 * current when it starts, plus a setter for storing a new one, so operations see each other's
 * updates in queue order. The inner queue object also serves as the lock that guards every read
 * and write of the state.
 */
using System;
using System.Threading.Tasks;

namespace Rebex.AsyncHelpers
{
	internal class StatefulProcessingQueue<TState> : IDisposable
	{
		private TState _state;
		private readonly ProcessingQueue _queue = new ProcessingQueue();

		public delegate void StateSetter(TState state);

		public StatefulProcessingQueue(TState initState)
		{
			SetState(initState);
		}

		public TState State 
		{
			get
			{
				lock (_queue) {
					return _state;
				}
			}
		}

		public Task Enqueue(Func<TState, StateSetter, Task> getTask)
		{
			Func<Task> _getTask = () => {
				TState state;
				lock (_queue) {
					state = _state;
				}
				return getTask(state, SetState);
			};

			return _queue.Enqueue(_getTask);
		}

		public Task<T> Enqueue<T>(Func<TState, StateSetter, Task<T>> getTask)
		{
			Func<Task<T>> _getTask = () => {
				TState state;
				lock (_queue) {
					state = _state;
				}
				return getTask(state, SetState);
			};

			return _queue.Enqueue(_getTask);
		}

		private void SetState(TState state)
		{
			lock (_queue) {
				_state = state;
			}
		}

		public void Dispose()
		{
			_queue.Dispose();
		}
	}
}
