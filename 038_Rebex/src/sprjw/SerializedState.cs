/*
 * Keeps one TState value and runs asynchronous actions on it one at a time through an
 * AsyncSerialExecutor. Each action receives the value current when its turn starts, plus a
 * StateSetter bound to SetState that it may call to replace that value. Every read and write of
 * the field locks on the executor object, so State can be read from any thread, even while an
 * action runs.
 */
namespace sprjw
{
    using System;

    internal class SerializedState<TState> : IDisposable
    {
        private readonly AsyncSerialExecutor executor = new AsyncSerialExecutor();
        private TState state;

        public SerializedState(TState initState)
        {
            this.SetState(initState);
        }

        public TState State
        {
            get
            {
                lock (this.executor)
                {
                    return this.state;
                }
            }
        }

        public void Dispose()
        {
            this.executor.Dispose();
        }

        public ziwpc RunAsync(Func<TState, StateSetter, ziwpc> action)
        {
            return this.executor.RunAsync(() =>
            {
                TState currentState;
                lock (this.executor)
                {
                    // Read inside the factory rather than when RunAsync is called, so an action
                    // sees any change made by the actions queued before it.
                    currentState = this.state;
                }
                return action(currentState, new StateSetter(this.SetState));
            }, null);
        }

        public rljrw<TResult> RunAsync<TResult>(Func<TState, StateSetter, rljrw<TResult>> action)
        {
            return this.executor.RunAsync<TResult>(() =>
            {
                TState currentState;
                lock (this.executor)
                {
                    currentState = this.state;
                }
                return action(currentState, new StateSetter(this.SetState));
            }, null);
        }

        private void SetState(TState newState)
        {
            lock (this.executor)
            {
                this.state = newState;
            }
        }

        public delegate void StateSetter(TState state);
    }
}
