/*
 * Extension methods over Task and Task<T> for synchronous waiting, timeouts, status checks,
 * continuation chaining and exception observation. The synchronous waits catch the
 * AggregateException that Task.Wait throws and pass the inner exception to sxbem.tsgvx. They then
 * require RanToCompletion through ensureRanToCompletion, so getResultSync and tryGetResultSync
 * read Result only from a successful task. The andSelect and andSelectMany pairs check their
 * arguments eagerly and then call async helpers that await through withContext(false). The only
 * shared state is the cached ContinueAction delegate used by observe.
 */
namespace idwzl;

using System;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;

/// <summary>
/// DebuggerStepThrough makes the debugger step over these helpers instead of into them.
/// </summary>
[DebuggerStepThrough]
internal static class TaskHelpers
{
    /// <summary>
    /// Wraps the task in kktkr with true; the Task&lt;TResult&gt; overload below does the same with
    /// vphng.
    /// </summary>
    public static kktkr withContext(this Task task)
    {
        return new kktkr(task, true);
    }

    public static vphng<TResult> withContext<TResult>(this Task<TResult> task)
    {
        return new vphng<TResult>(task, true);
    }

    /// <summary>
    /// With an explicit flag the wrappers are bgolj and tcduh instead of kktkr and vphng; the async
    /// helpers in this class await the result of withContext(false).
    /// </summary>
    public static bgolj withContext(this Task task, bool continueOnCapturedContext)
    {
        return new bgolj(task, continueOnCapturedContext);
    }

    public static tcduh<TResult> withContext<TResult>(this Task<TResult> task, bool continueOnCapturedContext)
    {
        return new tcduh<TResult>(task, continueOnCapturedContext);
    }

    public static TResult getResultSync<TResult>(this Task<TResult> task)
    {
        // waitChecked ends with a status check that the task ran to completion, so reading Result
        // here neither blocks again nor throws.
        task.waitChecked();
        return task.Result;
    }

    public static bool tryGetResultSync<TResult>(this Task<TResult> task, int timeout, out TResult result)
    {
        // On timeout only the wait stops; the task keeps running, and result gets default, e.g. 0
        // for int or null for a reference type.
        if (!task.waitChecked(timeout))
        {
            result = default(TResult);
            return false;
        }

        result = task.Result;
        return true;
    }

    public static void waitChecked(this Task task)
    {
        // Task.Wait wraps failures in AggregateException; its inner exception, or the aggregate
        // itself when there is none, goes to sxbem.tsgvx. If that call returns,
        // ensureRanToCompletion still throws InvalidOperationException naming the Faulted or
        // Canceled status.
        try
        {
            task.Wait();
        }
        catch (AggregateException ex)
        {
            sxbem.tsgvx(ex.InnerException ?? ex);
        }

        task.ensureRanToCompletion();
    }

    public static bool waitChecked(this Task task, int timeout)
    {
        try
        {
            // Task.Wait(int) returns false when the time runs out, and -1 waits without limit.
            if (!task.Wait(timeout))
            {
                return false;
            }
        }
        catch (AggregateException ex)
        {
            sxbem.tsgvx(ex.InnerException ?? ex);
        }

        task.ensureRanToCompletion();
        return true;
    }

    public static Task withTimeout(this Task task, int millisecondsTimeout)
    {
        // 0 and -1 return the task unwrapped. Any other value, e.g. 1500, becomes a TimeSpan of
        // 1.5 seconds passed to fovsm.zmkcl, or to fovsm.dhgpp in the generic overload.
        if (millisecondsTimeout == 0 || millisecondsTimeout == -1)
        {
            return task;
        }

        var timeout = new TimeSpan(0, 0, 0, 0, millisecondsTimeout);
        return fovsm.zmkcl(task, timeout);
    }

    public static Task<T> withTimeout<T>(this Task<T> task, int millisecondsTimeout)
    {
        if (millisecondsTimeout == 0 || millisecondsTimeout == -1)
        {
            return task;
        }

        var timeout = new TimeSpan(0, 0, 0, 0, millisecondsTimeout);
        return fovsm.dhgpp<T>(task, timeout);
    }

    public static bool isSuccessful(this Task task)
    {
        if (task == null)
            throw new ArgumentNullException(nameof(task));
        // True only for RanToCompletion, the one completed status that is neither faulted nor
        // canceled.
        return task.IsCompleted && !task.IsFaulted && !task.IsCanceled;
    }

    public static bool hasErrors(this Task task)
    {
        if (task == null)
            throw new ArgumentNullException(nameof(task));
        // True for Faulted or Canceled; false while the task runs and for RanToCompletion.
        return task.IsCompleted && (task.IsFaulted || task.IsCanceled);
    }

    /// <summary>
    /// Instance methods win over extension methods in member lookup, so task.ContinueWith inside
    /// these overloads calls Task.ContinueWith rather than recursing; the wrappers only add null
    /// checks.
    /// </summary>
    public static Task ContinueWith(this Task task, Action<Task> continuation)
    {
        if (task == null)
            throw new ArgumentNullException(nameof(task));
        if (continuation == null)
            throw new ArgumentNullException(nameof(continuation));
        return task.ContinueWith(continuation);
    }

    public static Task ContinueWith(this Task task, Action<Task, object> continuation, object state)
    {
        if (task == null)
            throw new ArgumentNullException(nameof(task));
        if (continuation == null)
            throw new ArgumentNullException(nameof(continuation));
        return task.ContinueWith(continuation, state);
    }

    public static Task<TContinuationResult> ContinueWith<TContinuationResult>(
        this Task task,
        Func<Task, TContinuationResult> continuation)
    {
        if (task == null)
            throw new ArgumentNullException(nameof(task));
        if (continuation == null)
            throw new ArgumentNullException(nameof(continuation));
        return task.ContinueWith(continuation);
    }

    public static Task<TContinuationResult> ContinueWithTask<TOriginalResult, TContinuationResult>(
        this Task<TOriginalResult> task,
        Func<Task<TOriginalResult>, TContinuationResult> continuation)
    {
        if (task == null)
            throw new ArgumentNullException(nameof(task));
        if (continuation == null)
            throw new ArgumentNullException(nameof(continuation));
        return task.ContinueWith(continuation);
    }

    public static Task<TValue> toTask<TValue>(this TValue value)
    {
        // Returns an already completed task; the projection overload of andSelectMany uses it to
        // lift a plain value into a task.
        return System.Threading.Tasks.Task.FromResult(value);
    }

    /// <summary>
    /// Returns the same task object without waiting or checking anything, as orThrow below does.
    /// </summary>
    public static Task wait(this Task task)
    {
        return task;
    }

    public static Task orThrow(this Task task)
    {
        return task;
    }

    /// <summary>
    /// Unlike waitChecked, this passes only the first of the inner exceptions to sxbem.tsgvx and
    /// makes no status check afterward.
    /// </summary>
    public static void orThrowSync(this Task task)
    {
        try
        {
            task.Wait();
        }
        catch (AggregateException ex)
        {
            sxbem.tsgvx(ex.InnerExceptions.First());
        }
    }

    public static bool orThrowSync(this Task task, TimeSpan timeout)
    {
        try
        {
            // False means the timeout elapsed while the task was still running; the task itself is
            // not canceled.
            return task.Wait(timeout);
        }
        catch (AggregateException ex)
        {
            sxbem.tsgvx(ex.InnerExceptions.First());
            // Reached only if sxbem.tsgvx returns.
            return false;
        }
    }

    public static Task<TR> andSelect<TA, TR>(this Task<TA> sourceTask, Func<TA, TR> selectFunc)
    {
        if (sourceTask == null)
            throw new ArgumentNullException(nameof(sourceTask));
        if (selectFunc == null)
            throw new ArgumentNullException(nameof(selectFunc));
        // Splitting validation from the async helper makes null arguments throw at call time;
        // inside an async method they would be stored in the returned task instead.
        return sourceTask.andSelectHelper(selectFunc);
    }

    public static async Task<TR> andSelectHelper<TA, TR>(
        this Task<TA> sourceTask,
        Func<TA, TR> selectFunc)
    {
        // A fault or cancellation of sourceTask surfaces from the await, so selectFunc runs only
        // on a successful result.
        return selectFunc(await sourceTask.withContext(false));
    }

    public static Task<TR> andSelectMany<TA, TR>(this Task<TA> sourceTask, Func<TA, Task<TR>> selectManyFunc)
    {
        if (sourceTask == null)
            throw new ArgumentNullException(nameof(sourceTask));
        if (selectManyFunc == null)
            throw new ArgumentNullException(nameof(selectManyFunc));
        return sourceTask.andSelectManyHelper(selectManyFunc);
    }

    public static async Task<TR> andSelectManyHelper<TA, TR>(
        this Task<TA> sourceTask,
        Func<TA, Task<TR>> selectManyFunc)
    {
        // Awaits twice: first the source value, then the task selectManyFunc builds from it, both
        // through withContext(false).
        return await selectManyFunc(await sourceTask.withContext(false)).withContext(false);
    }

    public static Task<TR> andSelectMany<TA1, TA2, TR>(this Task<TA1> sourceTask, Func<TA1, Task<TA2>> selectManyFunc, Func<TA1, TA2, TR> projectionFunc)
    {
        if (sourceTask == null)
            throw new ArgumentNullException(nameof(sourceTask));
        if (selectManyFunc == null)
            throw new ArgumentNullException(nameof(selectManyFunc));
        if (projectionFunc == null)
            throw new ArgumentNullException(nameof(projectionFunc));

        // Example: sourceTask yields 2, selectManyFunc(2) yields "ab", and projectionFunc joins
        // them as text. The inner andSelectMany receives projectionFunc(2, "ab") as a completed
        // task via toTask, and the outer one flattens this to "2ab".
        return sourceTask.andSelectMany((a) => selectManyFunc(a).andSelectMany((a2) => projectionFunc(a, a2).toTask()));
    }

    public static Task<TR> andThen<TA, TR>(this Task<TA> sourceTask, Func<TA, Task<TR>> selectManyFunc)
    {
        // Same as andSelectMany, including its null checks.
        return sourceTask.andSelectMany(selectManyFunc);
    }

    public static void observe(this Task task)
    {
        if (task == null)
            throw new ArgumentNullException(nameof(task));
        if (task.IsCompleted)
        {
            // Reading Exception marks a faulted task's exception as observed, so it is not
            // reported as unobserved when the task is finalized.
            var ignored = task.Exception;
            return;
        }
        // For a task still running, the continuation reads Exception once the task finishes; the
        // continuation task itself is discarded.
        task.ContinueWith(ContinueAction);
    }

    // Ensure delegate is allocated only once (closure is not used).
    private static Action<Task> ContinueAction = ContinueActionCore;

    private static void ContinueActionCore(Task p0)
    {
        var ignored = p0.Exception;
    }

    public static async Task awaitSendResult(this Task<Task> outerTask)
    {
        if (outerTask == null)
            throw new ArgumentNullException(nameof(outerTask));

        // The first await yields the inner task; a fault of the outer task surfaces here.
        var awaitedOuterTask = await outerTask.withContext(false);

        // Throws the exception when the inner task was faulted or cancelled.
        await awaitedOuterTask.withContext(false);
    }

    public static async Task<T> awaitSendResultT<T>(this Task<Task<T>> outerTask)
    {
        if (outerTask == null)
            throw new ArgumentNullException(nameof(outerTask));

        var awaited = await outerTask.withContext(false);
        // Unwraps both levels and returns the inner value; a fault or cancellation at either level
        // is thrown by the matching await.
        return await awaited.withContext(false);
    }

    private static void ensureRanToCompletion(this Task p0)
    {
        // The message carries the status, e.g. "Unexpected task state: Canceled".
        if (p0.Status != TaskStatus.RanToCompletion)
        {
            throw new InvalidOperationException("Unexpected task state: " + p0.Status);
        }
    }
}
