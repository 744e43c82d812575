using System;
using System.Threading.Tasks;

namespace ntcst;

/// <summary>
/// A strongly typed synchronization point in the form of acquire-release
/// async-enabled operations over the state.
/// </summary>
/// <typeparam name="T0">The state data type.</typeparam>
internal class SyncPoint<T0> : IDisposable
{
    /// <summary>
    /// The mutable shared state object.
    /// </summary>
    private T0 _state;

    /// <summary>
    /// Synchronization lock for <see cref="_state"/>.
    /// </summary>
    private readonly gxogj _gate = new gxogj();

    /// <summary>
    /// Constructs a synchronization point initialized by the specified
    /// state value.
    /// </summary>
    public SyncPoint(T0 state) => Release(state);

    /// <summary>
    /// Represents a function that replaces the current state.
    /// </summary>
    /// <param name="state">The new state.</param>
    public delegate void StateUpdater(T0 state);

    /// <summary>
    /// Gets the current state.
    /// </summary>
    public T0 State
    {
        // Taking the same monitor that Release uses means a reader never sees a half-written state
        // value.
        get { lock (_gate) { return _state; } }
    }

    /// <summary>
    /// Acquires synchronization point for the specified function with the shared state.
    /// </summary>
    public Task Acquire(Func<T0, StateUpdater, Task> function)
    {
        return _gate.khmaf(() =>
        {
            T0 state;
            // The state is copied under the monitor before the function runs, so the function gets
            // the value current at the moment it gains the point and not a later one.
            lock (_gate) { state = _state; }
            // Release goes in as the updater, so the function can store a new state while it still
            // holds the point; if it never calls it, the old state stays.
            return function(state, Release);
        },
        null!);
    }

    /// <summary>
    /// Acquires synchronization point for the specified function with the shared state.
    /// </summary>
    public Task<T1> AcquireWithResult<T1>(Func<T0, StateUpdater, Task<T1>> function)
    {
        return _gate.mnwox(() =>
        {
            T0 state;
            // The read is copied under the monitor here too, so a reader calling State meanwhile
            // sees either the old value or the new one.
            lock (_gate) { state = _state; }
            return function(state, Release);
        },
        null!);
    }

    /// <summary>
    /// Releases the synchronization point with the new state.
    /// </summary>
    private void Release(T0 state)
    {
        // This same monitor guards the State getter, so a reader and the updater never overlap.
        lock (_gate)
        {
            _state = state;
        }
    }

    public void Dispose(){
        // After this the point must not be used again; the gate is disposed here and nowhere else.
        _gate.Dispose();
    }
}
