/*
 * Guards one value of type TState. AsyncStateGuard reads and writes the value under a Monitor lock
 * on its pkqor field, and runs caller actions through that same object's hibwp and qowqo methods.
 * Each action receives the state read under the lock together with a StateSetter that stores a new
 * value under the same lock. The file also declares a handler-attach contract and a strategy
 * interface that completes a TaskCompletionSource with a result, exceptions or cancellation, in
 * both Try and throwing forms.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Sockets;
using System.Security;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace Rebex.Common
{
class AsyncStateGuard<TState> : IDisposable
{
    TState state;
    readonly pkqor stateLock = new pkqor();
    public AsyncStateGuard(TState initialState)
    {
        SetState(initialState);
    }

    public TState State
    {
        get
        {
            lock (stateLock)
                return state;
        }
    }

    public void Dispose()
    {
        stateLock.Dispose();
    }

    public Task RunAsync(Func<TState, StateSetter, Task> action)
    {
        return stateLock.hibwp(() =>
        {
            TState current;
            lock (stateLock)
                current = state;
            // current is read once under the lock; if the action calls the setter, current keeps
            // the old value, so later code in the action must use the value it stored.
            return action(current, SetState);
        }, null);
    }

    public Task<T> EvaluateAsync<T>(Func<TState, StateSetter, Task<T>> action)
    {
        return stateLock.qowqo<T>(() =>
        {
            TState current;
            lock (stateLock)
                current = state;
            return action(current, SetState);
        }, null);
    }

    public delegate void StateSetter(TState state);

    /// <summary>
    /// The same lock guards this write and every read, so readers never see a half-written state.
    /// </summary>
    void SetState(TState value)
    {
        lock (stateLock)
            state = value;
    }
}

interface IHandlerTarget
{
    void Attach(pdkro handler);
}

interface ITaskCompletionStrategy<T>
{
    bool TrySetResult(T result, TaskCompletionSource<T> completion);
    void SetResult(T result, TaskCompletionSource<T> completion);
    bool TrySetExceptions(IEnumerable<Exception> exceptions, TaskCompletionSource<T> completion);
    bool TrySetException(Exception exception, TaskCompletionSource<T> completion);
    void SetExceptions(IEnumerable<Exception> exceptions, TaskCompletionSource<T> completion);
    void SetException(Exception exception, TaskCompletionSource<T> completion);
    bool TrySetCanceled(TaskCompletionSource<T> completion);
    void SetCanceled(TaskCompletionSource<T> completion);
}
}
