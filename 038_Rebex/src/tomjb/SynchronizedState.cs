using System;
using System.Threading.Tasks;

namespace tomjb
{
    /// <summary>
    /// Thread synchronized storage for state object.
    /// </summary>
    /// <typeparam name="T">State object type.</typeparam>
    internal class SynchronizedState<T> : IDisposable
    {
        /// <summary>
        /// State changing callback used in <see cref="InvokeAsync(Func{T, StateSetter, Task})"/> call.
        /// </summary>
        /// <param name="state">New value.</param>
        public delegate void StateSetter(T state);

        /// <summary>
        /// Only read or written while holding the lock on gate, so a reader never sees a
        /// half-published value.
        /// </summary>
        T current;
        /// <summary>
        /// This one object serves both as the Monitor lock for current and as the async gate that
        /// InvokeAsync runs through.
        /// </summary>
        readonly jrqiw gate = new jrqiw();


        /// <summary>
        /// Initializes a new instance of the <see cref="SynchronizedState{T}"/> class.
        /// </summary>
        /// <param name="defaultValue">Default value.</param>
        public SynchronizedState(T defaultValue)
        {
            // Goes through the same locked setter as later updates, so the first value is
            // published the same way.
            SetState(defaultValue);
        }


        /// <summary>
        /// Obtains the current state.
        /// </summary>
        public T State
        {
            get
            {
                // The lock makes the read pair with writes made by SetState on other threads.
                lock (gate)
                {
                    return current;
                }
            }
        }


        /// <inheritdoc/>
        public void Dispose()
        {
            gate.Dispose();
        }


        /// <summary>
        /// Calls <paramref name="method"/> in a state that is atomically read from internal field. The call can change the state.
        /// </summary>
        /// <param name="method">Method to call.</param>
        public Task InvokeAsync(Func<T, StateSetter, Task> method)
        {
            // The state is copied under the lock, but method runs after the lock is released,
            // because C# forbids awaiting inside a lock block.
            return gate.ewshe(() =>
            {
                T state;

                lock (gate)
                {
                    state = current;
                }

                // SetState is handed in as the StateSetter, so method can replace the state
                // without touching the field directly.
                return method(state, SetState);
            }, null);
        }


        /// <summary>
        /// Calls <paramref name="method"/> in a state that is atomically read from internal field. The call can change the state.
        /// </summary>
        /// <param name="method">Method to call.</param>
        public Task<S> InvokeAsync<S>(Func<T, StateSetter, Task<S>> method)
        {
            // Same pattern as the non-generic overload, except that method's result is passed back
            // to the caller.
            return gate.nfqjk(() =>
            {
                T state;

                lock (gate)
                {
                    state = current;
                }

                return method(state, SetState);
            }, null);
        }


        /// <summary>
        /// Every write to current goes through here, including the constructor's first value.
        /// </summary>
        private void SetState(T state)
        {
            lock (gate)
            {
                current = state;
            }
        }
    }
}
