/*
 * Holds a TState value and hands it to async actions submitted through a jmiik, which is also the
 * lock object for every read and write of the value. Run and RunWithResult wrap each action. When
 * the wrapper runs, it snapshots the state under the lock, then calls the action with that
 * snapshot and SetState. Dispose disposes the jmiik.
 */
using System;
using System.Threading.Tasks;

namespace gnyis
{
    internal class SerializedState<TState> : IDisposable
    {
        private TState state;
        private readonly jmiik queue = new jmiik();

        public SerializedState(TState initialState)
        {
            SetState(initialState);
        }

        public TState State
        {
            get
            {
                lock (queue)
                {
                    return state;
                }
            }
        }

        public delegate void StateSetter(TState state);

        public void Dispose()
        {
            queue.Dispose();
        }

        public Task Run(Func<TState, StateSetter, Task> action)
        {
            return queue.ieddx(() =>
            {
                TState current;

                lock (queue)
                {
                    current = state;
                }

                return action(current, SetState);
            }, null);
        }

        public Task<T> RunWithResult<T>(Func<TState, StateSetter, Task<T>> action)
        {
            return queue.nzmom(() =>
            {
                TState current;

                lock (queue)
                {
                    current = state;
                }

                return action(current, SetState);
            }, null);
        }

        /// <summary>
        /// Private, so the state changes only through the constructor or the StateSetter handed to
        /// actions.
        /// </summary>
        private void SetState(TState newState)
        {
            lock (queue)
            {
                state = newState;
            }
        }
    }

}
