/*
 * Wraps delegates in new delegates. The helpers can cache a result, fall back through a chain of
 * producers until one gives non-null, bind leading arguments, compose functions, join conditions
 * with && or ||, and turn exceptions into a fallback value or task. Most helpers check their
 * delegates at once but delay the real call until the returned delegate runs. The asynchronous
 * helpers catch a failure of the first step, store it, and await the fallback outside the catch
 * block. The finally-style helpers await a task, run a follow-up, then await the task again so its
 * own outcome is what callers see.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Security;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Unit = Rebex.Unit;

namespace idwzl
{

#pragma warning disable 1591
    /// <summary>
    /// Marks the class so the debugger steps over its methods rather than into them.
    /// </summary>
    [DebuggerStepThrough]
    static class ogjhp
    {

        /// <summary>
        /// Shared delegates bound to private helpers at the end of the class: one yields an already
        /// completed task, one does nothing, and one returns false.
        /// </summary>
        public static readonly Func<Task> wdidp = GetCompletedTask;
        public static readonly Action gmpzh = DoNothing;
        public static readonly Func<bool> ihjdl = ReturnFalse;

        /// <summary>
        /// Wraps a parameterless function so that it runs until one call succeeds, then serves that
        /// result. The flag is kept apart from the value, so a null or default result is still
        /// cached. If the wrapped call throws, the flag stays false and the next call tries again.
        /// Example: a function that increments a counter returns 1 on its first call; later calls
        /// return 1 without running it, so the counter stays at 1.
        /// </summary>
        public static Func<T> wjxvl<T>(this Func<T> originalFunction)
        {
            if (originalFunction == null)
                throw new ArgumentNullException("originalFunction");

            bool hasValue = false;
            T value = default(T);
            return () =>
            {
                if (hasValue)
                    return value;

                T result = originalFunction();
                value = result;
                hasValue = true;
                return result;
            };
        }

        /// <summary>
        /// Each wrapper built here captures its own sdspc cache, keyed by argument. On a hit the
        /// cached value is returned without calling func. On a miss func runs, and the caller gets
        /// the value returned from scfsa rather than the freshly computed one.
        /// </summary>
        public static Func<TA1, TR> dwrfo<TR, TA1>(this Func<TA1, TR> func)
        {
            var cache = new sdspc<TA1, TR>();
            return arg =>
            {
                TR result;
                if (cache.TryGetValue(arg, out result))
                    return result;

                TR computed = func(arg);
                result = cache.scfsa(arg, computed);
                return result;
            };
        }

        /// <summary>
        /// The returned delegate calls firstFunc and tries the others in order only when it gives
        /// null. It returns the first non-null result, or null when all give null.
        /// </summary>
        public static Func<TR> ecwrc<TR>(this Func<TR> firstFunc, IEnumerable<Func<TR>> otherFuncs) where TR : class
        {
            if (firstFunc == null)
                throw new ArgumentNullException("firstFunc");
            if (otherFuncs == null)
                throw new ArgumentNullException("otherFuncs");

            return () =>
            {
                TR result = firstFunc();
                if (result == null)
                    result = GetFirstNonNull(otherFuncs.ToArray());
                return result;
            };
        }

        /// <summary>
        /// Same fallback chain, taking a params array: the first extra function heads an ecwrc
        /// chain over the rest. Example: firstFunc returns null, and the extras are a, which
        /// returns null, and b, which returns "x". Then a runs and gives null, GetFirstNonNull runs
        /// b, and the result is "x". With no extras, a null from firstFunc is returned as null.
        /// </summary>
        public static Func<TR> zihzd<TR>(this Func<TR> firstFunc, params Func<TR>[] otherFuncs) where TR : class
        {
            if (firstFunc == null)
                throw new ArgumentNullException("firstFunc");
            if (otherFuncs == null)
                throw new ArgumentNullException("otherFuncs");

            // The length is read once when the wrapper is built; the array itself is captured, so
            // replacing its elements later still affects which functions run.
            bool hasOtherFuncs = otherFuncs.Length > 0;
            return () =>
            {
                TR result = firstFunc();
                if (result == null)
                {
                    if (!hasOtherFuncs)
                        return default(TR);
                    result = otherFuncs[0].ecwrc(otherFuncs.Skip(1))();
                }
                return result;
            };
        }

        /// <summary>
        /// Single-argument fallback chain. On each call, every function is bound to the argument
        /// with ehzts, and the bound first function heads an ecwrc chain over the bound rest. Later
        /// functions run only when earlier ones return null, and the Select over the extras is only
        /// enumerated when that fallback is needed.
        /// </summary>
        public static Func<TA1, TR> gfeij<TA1, TR>(this Func<TA1, TR> firstFunc, params Func<TA1, TR>[] otherFuncs) where TR : class
        {
            if (firstFunc == null)
                throw new ArgumentNullException("firstFunc");
            if (otherFuncs == null)
                throw new ArgumentNullException("otherFuncs");

            return arg => firstFunc.ehzts(arg).ecwrc(otherFuncs.Select(func => func.ehzts(arg)))();
        }

        /// <summary>
        /// Binds a fixed argument, giving a parameterless function that passes it on every call.
        /// </summary>
        public static Func<TR> ehzts<TA1, TR>(this Func<TA1, TR> originalFunc, TA1 arg)
        {
            if (originalFunc == null)
                throw new ArgumentNullException("originalFunc");

            return () => originalFunc(arg);
        }

        /// <summary>
        /// Adapts an action to a function returning Unit.Value, so it fits Func-based helpers such
        /// as aiwcu and cgczv.
        /// </summary>
        public static Func<Unit> hhvew(this Action action)
        {
            if (action == null)
                throw new ArgumentNullException("action");

            return () =>
            {
                action();
                return Unit.Value;
            };
        }

        /// <summary>
        /// Same adaptation for an action taking one argument; fvzes uses it to turn the exception
        /// handler into a fallback function.
        /// </summary>
        public static Func<TA, Unit> avyiu<TA>(this Action<TA> action)
        {
            if (action == null)
                throw new ArgumentNullException("action");

            return arg =>
            {
                action(arg);
                return Unit.Value;
            };
        }

        /// <summary>
        /// Composes left to right: firstFunc's output becomes secondFunc's input. Example: x =&gt;
        /// x + 1 followed by y =&gt; y * 2 turns 3 into 8.
        /// </summary>
        public static Func<TA, TC> omnsh<TA, TB, TC>(this Func<TA, TB> firstFunc, Func<TB, TC> secondFunc)
        {
            if (firstFunc == null)
                throw new ArgumentNullException("firstFunc");
            if (secondFunc == null)
                throw new ArgumentNullException("secondFunc");

            return arg => secondFunc(firstFunc(arg));
        }

        /// <summary>
        /// Invokes func with arg after the null check, which lets the call be written in extension
        /// style.
        /// </summary>
        public static TR sclrp<TA1, TR>(this Func<TA1, TR> func, TA1 arg)
        {
            if (func == null)
                throw new ArgumentNullException("func");

            return func(arg);
        }

        /// <summary>
        /// Partial application: binds the first argument and returns a function of the remaining
        /// one. Example: (a, b) =&gt; a - b bound to 10 maps 3 to 7.
        /// </summary>
        public static Func<TA2, TR> wgdhn<TA1, TA2, TR>(this Func<TA1, TA2, TR> func, TA1 arg1)
        {
            if (func == null)
                throw new ArgumentNullException("func");

            return arg2 => func(arg1, arg2);
        }

        /// <summary>
        /// Binds the first of three arguments, leaving a function of the other two in their
        /// original order.
        /// </summary>
        public static Func<TA2, TA3, TR> qylam<TA1, TA2, TA3, TR>(this Func<TA1, TA2, TA3, TR> func, TA1 arg1)
        {
            if (func == null)
                throw new ArgumentNullException("func");

            return (arg2, arg3) => func(arg1, arg2, arg3);
        }

        /// <summary>
        /// Binds the first of four arguments; the rest are passed through in order.
        /// </summary>
        public static Func<TA2, TA3, TA4, TR> mdtlr<TA1, TA2, TA3, TA4, TR>(this Func<TA1, TA2, TA3, TA4, TR> func, TA1 arg1)
        {
            if (func == null)
                throw new ArgumentNullException("func");

            return (arg2, arg3, arg4) => func(arg1, arg2, arg3, arg4);
        }

        /// <summary>
        /// Binds the first of five arguments of an iehor delegate, which is then invoked with the
        /// remaining four in order.
        /// </summary>
        public static Func<TA2, TA3, TA4, TA5, TR> nyhzy<TA1, TA2, TA3, TA4, TA5, TR>(this iehor<TA1, TA2, TA3, TA4, TA5, TR> func, TA1 arg1)
        {
            if (func == null)
                throw new ArgumentNullException("func");

            return (arg2, arg3, arg4, arg5) => func(arg1, arg2, arg3, arg4, arg5);
        }

        /// <summary>
        /// Logical AND of two conditions; because &amp;&amp; short-circuits, nextCondition runs
        /// only when originalCondition returns true.
        /// </summary>
        public static Func<bool> fmqvi(this Func<bool> originalCondition, Func<bool> nextCondition)
        {
            if (originalCondition == null)
                throw new ArgumentNullException("originalCondition");
            if (nextCondition == null)
                throw new ArgumentNullException("nextCondition");

            return () => originalCondition() && nextCondition();
        }

        /// <summary>
        /// One-argument AND: both conditions receive the same argument, and the second is skipped
        /// when the first returns false.
        /// </summary>
        public static Func<TA1, bool> hhcwn<TA1>(this Func<TA1, bool> originalCondition, Func<TA1, bool> nextCondition)
        {
            if (originalCondition == null)
                throw new ArgumentNullException("originalCondition");
            if (nextCondition == null)
                throw new ArgumentNullException("nextCondition");

            return arg => originalCondition(arg) && nextCondition(arg);
        }

        /// <summary>
        /// Logical OR: nextCondition runs only when originalCondition returns false.
        /// </summary>
        public static Func<bool> hfvif(this Func<bool> originalCondition, Func<bool> nextCondition)
        {
            if (originalCondition == null)
                throw new ArgumentNullException("originalCondition");
            if (nextCondition == null)
                throw new ArgumentNullException("nextCondition");

            return () => originalCondition() || nextCondition();
        }

        /// <summary>
        /// Presents a synchronous function as a task-returning one. The function runs on the
        /// caller's thread when the delegate is invoked. The returned task is already completed
        /// with the result, or faulted with the exception instead of throwing it.
        /// </summary>
        public static Func<System.Threading.Tasks.Task<T>> zqtdy<T>(this Func<T> originalFunction)
        {
            if (originalFunction == null)
                throw new ArgumentNullException("originalFunction");

            return () =>
            {
                var completionSource = new System.Threading.Tasks.TaskCompletionSource<T>();
                try
                {
                    T result = originalFunction();
                    completionSource.TrySetResult(result);
                }
                catch (Exception ex)
                {
                    // Because the exception is caught here, a throw from originalFunction surfaces
                    // only when the task is awaited or inspected.
                    completionSource.TrySetException(ex);
                }
                return completionSource.Task;
            };
        }

        /// <summary>
        /// Runs originalFunc immediately; if it throws any exception, returns exceptionalFunc's
        /// result for that exception. An exception thrown by exceptionalFunc itself is not caught
        /// and reaches the caller.
        /// </summary>
        public static TR aiwcu<TR>(this Func<TR> originalFunc, Func<Exception, TR> exceptionalFunc)
        {
            if (originalFunc == null)
                throw new ArgumentNullException("originalFunc");
            if (exceptionalFunc == null)
                throw new ArgumentNullException("exceptionalFunc");

            try
            {
                return originalFunc();
            }
            catch (Exception ex)
            {
                return exceptionalFunc(ex);
            }
        }

        /// <summary>
        /// Yields default(TR) on any exception. A null originalFunc still raises
        /// ArgumentNullException, from aiwcu's check, because the fallback passed in is never null.
        /// </summary>
        public static TR cgczv<TR>(this Func<TR> originalFunc)
        {
            return originalFunc.aiwcu(ReturnDefaultOnFailure<TR>);
        }

        /// <summary>
        /// Runs the action and discards any exception it throws, by adapting it to a Unit function
        /// and calling cgczv.
        /// </summary>
        public static void hwwwv(this Action action)
        {
            if (action == null)
                throw new ArgumentNullException("action");

            action.hhvew().cgczv();
        }

        /// <summary>
        /// Deferred form of aiwcu: nothing runs until the returned delegate is invoked, and each
        /// invocation tries originalFunc again.
        /// </summary>
        public static Func<TR> vkjyz<TR>(this Func<TR> originalFunc, Func<Exception, TR> exceptionalFunc)
        {
            if (originalFunc == null)
                throw new ArgumentNullException("originalFunc");
            if (exceptionalFunc == null)
                throw new ArgumentNullException("exceptionalFunc");

            return () => originalFunc.aiwcu(exceptionalFunc);
        }

        /// <summary>
        /// Deferred fallback for Unit-returning functions, with the same behavior as vkjyz.
        /// </summary>
        public static Func<Unit> aiods<TR>(this Func<Unit> originalFunc, Func<Exception, Unit> exceptionalFunc)
        {
            if (originalFunc == null)
                throw new ArgumentNullException("originalFunc");
            if (exceptionalFunc == null)
                throw new ArgumentNullException("exceptionalFunc");

            return () => originalFunc.aiwcu(exceptionalFunc);
        }

        /// <summary>
        /// When called, the returned delegate runs originalAction and passes any exception to
        /// exceptionalAction. Both are adapted to Unit functions so aiwcu can join them.
        /// </summary>
        public static Func<Unit> fvzes<TR>(this Action originalAction, Action<Exception> exceptionalAction)
        {
            if (originalAction == null)
                throw new ArgumentNullException("originalAction");
            if (exceptionalAction == null)
                throw new ArgumentNullException("exceptionalAction");

            return () => originalAction.hhvew().aiwcu(exceptionalAction.avyiu());
        }

        /// <summary>
        /// Arguments are checked before the async helper starts, so a null delegate throws at the
        /// call instead of faulting the returned task.
        /// </summary>
        public static Task pupon(this Func<Task> originalFunc, Func<Exception, Task> exceptionalFunc)
        {
            if (originalFunc == null)
                throw new ArgumentNullException("originalFunc");
            if (exceptionalFunc == null)
                throw new ArgumentNullException("exceptionalFunc");

            return ExecuteWithFallbackAsync(originalFunc, exceptionalFunc);
        }

        public static System.Threading.Tasks.Task<TR> aiqkc<TR>(this Func<System.Threading.Tasks.Task<TR>> originalFunc, Func<Exception, System.Threading.Tasks.Task<TR>> exceptionalFunc)
        {
            if (originalFunc == null)
                throw new ArgumentNullException("originalFunc");
            if (exceptionalFunc == null)
                throw new ArgumentNullException("exceptionalFunc");

            return ExecuteWithResultFallbackAsync(originalFunc, exceptionalFunc);
        }

        /// <summary>
        /// Awaits the produced task and yields default(TR) when either producing or awaiting it
        /// fails.
        /// </summary>
        public static System.Threading.Tasks.Task<TR> izkqi<TR>(this Func<System.Threading.Tasks.Task<TR>> originalFunc)
        {
            return originalFunc.aiqkc(ReturnDefaultTaskOnFailure<TR>);
        }

        /// <summary>
        /// This method is itself async, so the null checks below fault the returned task instead of
        /// throwing at the call, unlike pupon.
        /// </summary>
        public static async Task thzsc<TA>(this Func<TA, Task> originalFunc, TA arg, Func<Exception, Task> exceptionalFunc)
        {
            if (originalFunc == null)
                throw new ArgumentNullException("originalFunc");
            if (exceptionalFunc == null)
                throw new ArgumentNullException("exceptionalFunc");

            Exception exception = null;
            try
            {
                // A synchronous throw from originalFunc, before any task exists, is caught here as
                // well.
                await originalFunc(arg).ConfigureAwait(false);
                return;
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            // The fallback runs after leaving the catch block; any exception it throws faults the
            // returned task.
            await exceptionalFunc(exception).ConfigureAwait(false);
        }

        /// <summary>
        /// Two-argument form of thzsc with the same rules, including null checks that fault the
        /// task.
        /// </summary>
        public static async Task rfrjx<TA1, TA2>(this Func<TA1, TA2, Task> originalFunc, TA1 arg1, TA2 arg2, Func<Exception, Task> exceptionalFunc)
        {
            if (originalFunc == null)
                throw new ArgumentNullException("originalFunc");
            if (exceptionalFunc == null)
                throw new ArgumentNullException("exceptionalFunc");

            Exception exception = null;
            try
            {
                await originalFunc(arg1, arg2).ConfigureAwait(false);
                return;
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            await exceptionalFunc(exception).ConfigureAwait(false);
        }

        /// <summary>
        /// Runs the function with arg and swallows any failure, so the returned task completes
        /// normally either way.
        /// </summary>
        public static Task zcatt<TA>(this Func<TA, Task> originalFunc, TA arg)
        {
            return originalFunc.thzsc(arg, HandleUnaryFailure<TA>);
        }

        /// <summary>
        /// Two-argument form of zcatt: any failure is swallowed.
        /// </summary>
        public static Task zcugh<TA1, TA2>(this Func<TA1, TA2, Task> originalFunc, TA1 arg1, TA2 arg2)
        {
            return originalFunc.rfrjx(arg1, arg2, HandleBinaryFailure<TA1, TA2>);
        }

        /// <summary>
        /// Runs the task-producing function and swallows any failure, including one thrown before a
        /// task is returned.
        /// </summary>
        public static Task dkova(this Func<Task> originalFunc)
        {
            return originalFunc.pupon(HandleFailure);
        }

        /// <summary>
        /// Runs finallyAction once task has finished, whatever its outcome, and then reflects the
        /// task's own outcome.
        /// </summary>
        public static Task fbtyq(this Task task, Func<Task> finallyAction)
        {
            if (task == null)
                throw new ArgumentNullException("task");
            if (finallyAction == null)
                throw new ArgumentNullException("finallyAction");

            return RunFinallyAsync(task, finallyAction);
        }

        /// <summary>
        /// Result form: the task's value is handed back only after finallyAction has completed.
        /// </summary>
        public static System.Threading.Tasks.Task<TR> jokif<TR>(this System.Threading.Tasks.Task<TR> task, Func<Task> finallyAction)
        {
            if (task == null)
                throw new ArgumentNullException("task");
            if (finallyAction == null)
                throw new ArgumentNullException("finallyAction");

            return RunFinallyWithResultAsync(task, finallyAction);
        }

        /// <summary>
        /// Like fbtyq, but the finally action receives the finished task so it can inspect its
        /// status or result.
        /// </summary>
        public static Task wujtf(this Task task, Func<Task, Task> finallyAction)
        {
            if (task == null)
                throw new ArgumentNullException("task");
            if (finallyAction == null)
                throw new ArgumentNullException("finallyAction");

            return RunFinallyWithTaskAsync(task, finallyAction);
        }

        /// <summary>
        /// Result form of wujtf; the finally action sees the finished task before its value is
        /// returned.
        /// </summary>
        public static System.Threading.Tasks.Task<TR> ynjtk<TR>(this System.Threading.Tasks.Task<TR> task, Func<System.Threading.Tasks.Task<TR>, Task> finallyAction)
        {
            if (task == null)
                throw new ArgumentNullException("task");
            if (finallyAction == null)
                throw new ArgumentNullException("finallyAction");

            return RunFinallyWithResultTaskAsync(task, finallyAction);
        }

        /// <summary>
        /// Any exception, including cancellation, routes to the fallback; on success the fallback
        /// never runs.
        /// </summary>
        private static async Task ExecuteWithFallbackAsync(Func<Task> originalFunc, Func<Exception, Task> exceptionalFunc)
        {
            Exception exception = null;
            try
            {
                await originalFunc().ConfigureAwait(false);
                return;
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            await exceptionalFunc(exception).ConfigureAwait(false);
        }

        /// <summary>
        /// Same pattern with a result: success returns the awaited value and skips the fallback.
        /// </summary>
        private static async System.Threading.Tasks.Task<TR> ExecuteWithResultFallbackAsync<TR>(Func<System.Threading.Tasks.Task<TR>> originalFunc, Func<Exception, System.Threading.Tasks.Task<TR>> exceptionalFunc)
        {
            Exception exception = null;
            try
            {
                return await originalFunc().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            return await exceptionalFunc(exception).ConfigureAwait(false);
        }

        private static async Task RunFinallyAsync(Task task, Func<Task> finallyAction)
        {
            try
            {
                // This await only waits for completion; its exception is dropped so that
                // finallyAction always runs.
                await task.ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                IgnoreException(ex);
            }

            await finallyAction().ConfigureAwait(false);
            // Awaiting the finished task again rethrows its exception, or completes, so callers
            // see the original outcome. If finallyAction throws, that exception replaces the
            // task's.
            await task.ConfigureAwait(false);
        }

        private static async System.Threading.Tasks.Task<TR> RunFinallyWithResultAsync<TR>(System.Threading.Tasks.Task<TR> task, Func<Task> finallyAction)
        {
            try
            {
                await task.ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                IgnoreException(ex);
            }

            await finallyAction().ConfigureAwait(false);
            // The second await returns the stored result or rethrows the original fault.
            return await task.ConfigureAwait(false);
        }

        private static async Task RunFinallyWithTaskAsync(Task task, Func<Task, Task> finallyAction)
        {
            try
            {
                await task.ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                IgnoreException(ex);
            }

            // finallyAction receives the task after it has finished, so its status is final when
            // inspected.
            await finallyAction(task).ConfigureAwait(false);
            await task.ConfigureAwait(false);
        }

        private static async System.Threading.Tasks.Task<TR> RunFinallyWithResultTaskAsync<TR>(System.Threading.Tasks.Task<TR> task, Func<System.Threading.Tasks.Task<TR>, Task> finallyAction)
        {
            try
            {
                await task.ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                IgnoreException(ex);
            }

            await finallyAction(task).ConfigureAwait(false);
            // Reached only if finallyAction succeeded; yields the task's value or its original
            // exception.
            return await task.ConfigureAwait(false);
        }

        /// <summary>
        /// Calls the functions in order and stops at the first non-null result, so later functions
        /// are never called. An empty array gives null.
        /// </summary>
        private static TR GetFirstNonNull<TR>(Func<TR>[] funcs) where TR : class
        {
            foreach (Func<TR> func in funcs)
            {
                TR result = func();
                if (result != null)
                    return result;
            }
            return default(TR);
        }

        /// <summary>
        /// Sink that every failure handler passes its exception to; the exception is discarded.
        /// </summary>
        private static void IgnoreException(Exception exception)
        {
        }

        /// <summary>
        /// Fallback for cgczv: any failure becomes default(TR), which is null for reference types.
        /// </summary>
        private static TR ReturnDefaultOnFailure<TR>(Exception exception)
        {
            IgnoreException(exception);
            return default(TR);
        }

        /// <summary>
        /// Fallback for izkqi: an already completed task holding default(TR), so awaiting callers
        /// get the default without a fault.
        /// </summary>
        private static System.Threading.Tasks.Task<TR> ReturnDefaultTaskOnFailure<TR>(Exception exception)
        {
            IgnoreException(exception);
            return Task.FromResult<TR>(default(TR));
        }

        /// <summary>
        /// Fallback for zcatt: a completed task, so the failure is not rethrown.
        /// </summary>
        private static Task HandleUnaryFailure<TA>(Exception exception)
        {
            IgnoreException(exception);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Fallback for zcugh: a completed task, so the failure is not rethrown.
        /// </summary>
        private static Task HandleBinaryFailure<TA1, TA2>(Exception exception)
        {
            IgnoreException(exception);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Fallback for dkova: a completed task, so the failure is not rethrown.
        /// </summary>
        private static Task HandleFailure(Exception exception)
        {
            IgnoreException(exception);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Backs wdidp: a task that is already complete.
        /// </summary>
        private static Task GetCompletedTask()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Backs gmpzh.
        /// </summary>
        private static void DoNothing()
        {
        }

        /// <summary>
        /// Backs ihjdl.
        /// </summary>
        private static bool ReturnFalse()
        {
            return false;
        }

    }
#pragma warning restore 1591

}
