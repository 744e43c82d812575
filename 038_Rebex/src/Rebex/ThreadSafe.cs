/*
 * Wraps a single value of type T so that every read and replacement happens under a lock on one
 * shared Synchronizer. The async methods read the current value under that lock, then pass it with
 * SetInstance to a caller-supplied delegate run through Synchronizer.ExecuteAsync.
 */
using System;
using System.Threading.Tasks;

namespace Rebex;

/// <summary>
/// Provides a container of type <typeparamref name="T"/> that is thread-safe.
/// </summary>
/// <typeparam name="T">The type of the contained instance.</typeparam>
internal class ThreadSafe<T> : IDisposable
{
	private readonly Synchronizer _sync = new();
	private T _instance;

	public T Instance
	{
		get { lock (_sync) return _instance; }
	}

	public ThreadSafe(T instance)
	{
		SetInstance(instance);
	}

	public void Dispose()
	{
		_sync.Dispose();
	}

	public delegate void StateModificationHandler(T state);

	public Task ExecuteAndModifyAsync(Func<T, StateModificationHandler, Task> execution)
	{
		return _sync.ExecuteAsync(() =>
		{
			T state;
			lock (_sync)
			{
				state = _instance;
			}
			// The lock is released before execution runs, so the delegate gets a snapshot and must
			// store any change through the SetInstance callback.
			return execution(state, SetInstance);
		}, null);
	}

	public Task<T2> ExecuteAndModifyAsync<T2>(Func<T, StateModificationHandler, Task<T2>> execution)
	{
		return _sync.ExecuteAsync(() =>
		{
			T state;
			lock (_sync)
			{
				state = _instance;
			}
			return execution(state, SetInstance);
		}, null);
	}


	private void SetInstance(T instance)
	{
		lock (_sync)
		{
			_instance = instance;
		}
	}
}
