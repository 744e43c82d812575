using System;
using System.Threading.Tasks;

namespace Rebex.Internal
{
	/// <summary>
	/// Holds a state value guarded by an asynchronous lock.
	/// </summary>
	internal class AsyncLockedState<TState> : IDisposable
	{
		/// <summary>
		/// Read and written only under a monitor lock on m_lock, so a reader never sees a torn
		/// value.
		/// </summary>
		private TState m_state;
		/// <summary>
		/// This one object serves both as the asynchronous lock and as the monitor target in State
		/// and SetState.
		/// </summary>
		private readonly nbpbc m_lock = new nbpbc();

		public AsyncLockedState(TState state)
		{
			// Goes through SetState so the first write takes the same monitor lock as every later
			// one.
			SetState(state);
		}

		public TState State
		{
			get
			{
				// The monitor lock only guards this single read. It does not wait for an
				// asynchronous section run through RunAsync.
				lock (m_lock)
				{
					return m_state;
				}
			}
		}

		public void Dispose()
		{
			// Only the lock object is disposed. The held state is left alone, even if it is
			// disposable.
			m_lock.Dispose();
		}

		/// <summary>
		/// Runs the action while holding the asynchronous lock.
		/// </summary>
		public Task RunAsync(Func<TState, StateSetter, Task> action)
		{
			// State is read when the lock runs the delegate, not when RunAsync is called. The
			// action gets that snapshot plus SetState to store a new value.
			return m_lock.molly(() => action(State, SetState), null);
		}

		/// <summary>
		/// Runs the function while holding the asynchronous lock.
		/// </summary>
		public Task<TResult> RunAsync<TResult>(Func<TState, StateSetter, Task<TResult>> func)
		{
			// Same pattern as the non-generic overload, but the function's result is passed
			// through to the caller.
			return m_lock.dsgpq<TResult>(() => func(State, SetState), null);
		}

		private void SetState(TState state)
		{
			lock (m_lock)
			{
				m_state = state;
			}
		}

		/// <summary>
		/// Handed to callers of RunAsync so they can replace the state while the asynchronous lock
		/// is held.
		/// </summary>
		public delegate void StateSetter(TState state);
	}
}
