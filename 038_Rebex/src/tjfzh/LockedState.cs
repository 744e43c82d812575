/*
 * Holds one value of type T; every read and write of it takes a monitor lock on syncLock, and
 * RunAsync and RunWithResultAsync also hand their work to syncLock's xexch and jpste methods. The
 * callback gets a snapshot of the state plus SetState, so it can store a new value.
 */
using System;
using System.Threading.Tasks;

// ReSharper disable once CheckNamespace
namespace tjfzh
{
	/// <summary>
	/// Wraps state object used in synchronized access functions.
	/// </summary>
	internal class LockedState<T> : IDisposable
	{
		public delegate void StateSetter(T state);

		private readonly mgitq syncLock = new mgitq();
		private T state;

		public LockedState(T initialState)
		{
			SetState(initialState);
		}

		public T State
		{
			get
			{
				lock (syncLock)
				{
					return state;
				}
			}
		}

		public void Dispose()
		{
			syncLock.Dispose();
		}

		public Task RunAsync(Func<T, StateSetter, Task> act)
		{
			return syncLock.xexch(() =>
			{
				T st;
				lock (syncLock)
				{
					st = state;
				}

				// The monitor lock is released before act runs, so the snapshot st can differ from
				// State once act awaits.
				return act(st, SetState);
			}, null);
		}

		public Task<T2> RunWithResultAsync<T2>(Func<T, StateSetter, Task<T2>> act)
		{
			return syncLock.jpste<T2>(() =>
			{
				T st;
				lock (syncLock)
				{
					st = state;
				}

				return act(st, SetState);
			}, null);
		}

		private void SetState(T newState)
		{
			lock (syncLock)
			{
				state = newState;
			}
		}
	}
}
