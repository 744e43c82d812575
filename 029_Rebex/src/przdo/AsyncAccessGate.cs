using System;
using System.Threading;
using System.Threading.Tasks;

namespace przdo;

/// <summary>
/// Asynchronous gate granting a single access to the instance before it is stopped.
/// </summary>
internal class AsyncAccessGate<TOwner> : yplly
{
    private static readonly string TypeName;

    private static readonly string DefaultName;

    private static int instanceCounter;

    private readonly TaskCompletionSource<object> stopCompletion;

    private readonly apzrl semaphore;

    private readonly TaskCompletionSource<object> accessCompletion;

    private volatile stihs state;

    private int nonDefaultOperationCount;

    private int defaultOperationCount;

    private int id;

    private string name;

    static AsyncAccessGate()
    {
        TypeName = typeof(TOwner).Name;
        DefaultName = roihn.ihwnc(global::gp.he(86052), (object)TypeName);
        instanceCounter = 0;
    }

    /// <summary>
    /// Creates new instance.
    /// </summary>
    public AsyncAccessGate()
        : this(DefaultName, stihs.xqoxf)
    {
    }

    /// <summary>
    /// Creates new instance.
    /// </summary>
    /// <param name="instanceName">Name.</param>
    /// <param name="initialState">State of instance.</param>
    private AsyncAccessGate(string instanceName, stihs initialState)
    {
        // A zero initial state is rejected, so every instance starts in a defined state.
        if (initialState == 0)
        {
            throw new ArgumentException(global::gp.he(37825));
        }
        // Ids start at 1 and are unique across all instances of this closed generic type; the
        // counter is shared per TOwner, not globally.
        Id = Interlocked.Increment(ref instanceCounter);
        // The Id is appended to the name, so with Id 3 the name ends in "3". A null or empty name
        // falls back to the same base text the static constructor uses.
        Name = (string.IsNullOrEmpty(instanceName) ? global::gp.he(86052) : instanceName) + Id.ToString();
        state = initialState;
        semaphore = new apzrl(1, 1);
        accessCompletion = new TaskCompletionSource<object>();
        stopCompletion = new TaskCompletionSource<object>();
    }

    /// <summary>
    /// Gets instance ID.
    /// </summary>
    public int Id
    {
        get
        {
            return id;
        }
        private set
        {
            id = value;
        }
    }

    /// <summary>
    /// Gets logical name of the instance.
    /// </summary>
    public string Name
    {
        get
        {
            return name;
        }
        private set
        {
            name = value;
        }
    }

    /// <summary>
    /// Gets the number of synchronization operations with non-default lock reason.
    /// </summary>
    public int NonDefaultOperationCount => Interlocked.CompareExchange(ref nonDefaultOperationCount, 0, 0);

    /// <summary>
    /// Gets the number of synchronization operations with default lock reason.
    /// </summary>
    public int DefaultOperationCount => Interlocked.CompareExchange(ref defaultOperationCount, 0, 0);

    /// <summary>
    /// Asynchronously uses up the single access of the instance without doing any work within it.
    /// </summary>
    /// <returns><see cref="T:System.Threading.Tasks.Task" /> object that is completed when the access is finished.</returns>
    internal async Task CompleteAccessAsync()
    {
        await AccessAsync(lwknm.lxmzk).ConfigureAwait(false);
    }

    /// <summary>
    /// Asynchronously gets the current state of the instance.
    /// </summary>
    /// <returns>State of the instance.</returns>
    public async Task<stihs> GetStateAsync()
    {
        // Waiting on the semaphore means the state is read only after any running access or stop
        // has released it.
        await semaphore.xvhsp().ConfigureAwait(false);
        try
        {
            return state;
        }
        finally
        {
            semaphore.bfhnf();
        }
    }

    /// <summary>
    /// Increases synchronization operation counter with non-default lock reason.
    /// </summary>
    /// <returns>The number of synchronization operations with non-default lock reason.</returns>
    public int IncrementNonDefaultOperations()
    {
        return Interlocked.Increment(ref nonDefaultOperationCount);
    }

    /// <summary>
    /// Increases synchronization operation counter with default lock reason.
    /// </summary>
    /// <returns>The number of synchronization operations with default lock reason.</returns>
    public int IncrementDefaultOperations()
    {
        return Interlocked.Increment(ref defaultOperationCount);
    }

    /// <summary>
    /// Decreases synchronization operation counter with non-default lock reason.
    /// </summary>
    /// <returns>The number of synchronization operations with non-default lock reason.</returns>
    public int DecrementNonDefaultOperations()
    {
        return Interlocked.Decrement(ref nonDefaultOperationCount);
    }

    /// <summary>
    /// Decreases synchronization operation counter with default lock reason.
    /// </summary>
    /// <returns>The number of synchronization operations with default lock reason.</returns>
    public int DecrementDefaultOperations()
    {
        return Interlocked.Decrement(ref defaultOperationCount);
    }

    /// <summary>
    /// Creates new instance in the specified state.
    /// </summary>
    /// <returns>New instance.</returns>
    public AsyncAccessGate<TOwner> Clone(stihs newState)
    {
        // The clone gets a fresh Id and semaphore and does not share access or stop outcomes with
        // this instance.
        return new AsyncAccessGate<TOwner>(global::gp.he(86052), newState);
    }

    /// <summary>
    /// Asynchronously acquires the single access to the instance and executes provided function within it.
    /// Only the first call executes the function; later calls complete with the outcome of the first access.
    /// </summary>
    /// <param name="func">Function that uses the access.</param>
    /// <exception cref="T:System.InvalidOperationException">The instance was not in a state that allows access.</exception>
    public async Task AccessAsync(Func<Task> func)
    {
        if (func == null)
        {
            throw new ArgumentNullException(global::gp.he(86505));
        }
        // The core method returns the completion task instead of awaiting it under the lock. The
        // outcome is observed here, after the semaphore is released.
        Task completion = await AccessCoreAsync(func).ConfigureAwait(false);
        await completion.ConfigureAwait(false);
    }

    /// <summary>
    /// Asynchronously executes provided function within internal access and then stops the instance.
    /// Once the instance is stopped it is no longer usable.
    /// </summary>
    /// <param name="func">Function that uses internal access.</param>
    public async Task StopAsync(Func<Task> func)
    {
        if (func == null)
        {
            throw new ArgumentNullException(global::gp.he(86420));
        }
        Task completion = await StopCoreAsync(func).ConfigureAwait(false);
        await completion.ConfigureAwait(false);
    }

    /// <summary>
    /// Gets description of the instance.
    /// </summary>
    /// <returns>Description of the instance.</returns>
    public override string ToString()
    {
        return roihn.vqpak(global::gp.he(86067), new object[5] { Id, Name, state, NonDefaultOperationCount, DefaultOperationCount });
    }

    /// <summary>
    /// Asynchronously acquires the lock and executes provided action within it.
    /// The state of the instance is not modified; exceptions thrown by the action are ignored.
    /// </summary>
    /// <param name="action">Action to call within lock.</param>
    public async Task InspectAsync(Action action)
    {
        if (action == null)
        {
            throw new ArgumentNullException(global::gp.he(27545));
        }
        await semaphore.xvhsp().ConfigureAwait(false);
        try
        {
            try
            {
                // Exceptions from the action are discarded so the semaphore is always released and
                // the caller never sees them.
                action();
            }
            catch (Exception)
            {
            }
        }
        finally
        {
            semaphore.bfhnf();
        }
    }

    public void EnsureNotCompleted()
    {
        // The volatile field is read once so that the check uses a single snapshot.
        stihs current = state;
        if (current == stihs.gnyaz)
        {
            throw new InvalidOperationException(global::gp.he(86463));
        }
    }

    public void ThrowIfStopped()
    {
        if (state == stihs.qvjfc)
        {
            // The owner's type name is reported, not this gate's.
            throw new ObjectDisposedException(typeof(TOwner).FullName);
        }
    }

    private async Task<Task> StopCoreAsync(Func<Task> func)
    {
        await semaphore.xvhsp().ConfigureAwait(false);
        try
        {
            // A second stop returns the completed stop task without running its function again.
            if (state == stihs.qvjfc)
            {
                return stopCompletion.Task;
            }
            SetState(stihs.gbasn);
            await func().ConfigureAwait(false);
            return stopCompletion.Task;
        }
        catch (Exception)
        {
            // Exceptions from the stop function are swallowed; stopping always reaches the stopped
            // state and completes successfully.
            return stopCompletion.Task;
        }
        finally
        {
            // The state is set and the stop task completed before the semaphore is released. Then
            // the semaphore is disposed, which leaves the instance unusable after a stop.
            SetState(stihs.qvjfc);
            stopCompletion.TrySetResult(null);
            semaphore.bfhnf();
            semaphore.Dispose();
        }
    }

    /// <summary>
    /// Asynchronously acquires the lock and executes provided function if the access was not used yet.
    /// </summary>
    /// <param name="func">Function to call.</param>
    private async Task<Task> AccessCoreAsync(Func<Task> func)
    {
        await semaphore.xvhsp().ConfigureAwait(false);
        bool accessStarted = false;
        try
        {
            // Any state other than the initial one means the single access is gone. A caller that
            // arrives before the access was ever completed gets an InvalidOperationException.
            // Later callers share the first caller's outcome.
            if (state != stihs.xqoxf)
            {
                if (!accessCompletion.Task.IsCompleted)
                {
                    accessCompletion.TrySetException(new InvalidOperationException(global::gp.he(86527)));
                }
                return accessCompletion.Task;
            }
            SetState(stihs.swcbl);
            accessStarted = true;
            // The function runs while the semaphore is held, so GetStateAsync, InspectAsync and
            // StopAsync wait until it finishes.
            await func().ConfigureAwait(false);
            return accessCompletion.Task;
        }
        catch (Exception ex)
        {
            // A failure of the function is stored in the shared task instead of being rethrown, so
            // every caller observes the same exception.
            accessCompletion.TrySetException(ex);
            return accessCompletion.Task;
        }
        finally
        {
            // The finally block runs on every path. TrySetResult does nothing when an exception
            // was already stored, so a failure is never overwritten by success.
            if (accessStarted)
            {
                SetState(stihs.gnyaz);
            }
            accessCompletion.TrySetResult(null);
            semaphore.bfhnf();
        }
    }

    private void SetState(stihs newState)
    {
        state = newState;
    }
}
