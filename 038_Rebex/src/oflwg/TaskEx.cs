/*
 * Static helpers that hand out fcqre and mpwlu objects, either by constructing one around a
 * delegate and calling afrab on it, or by creating an xaraq, settling it through ugxnb, atwdi,
 * fxoqy or nsvec, and returning its einhx. Delay ties an xaraq to a timer and, in one overload, to
 * a dggme token. WhenAll and WhenAny register a continuation on each pending input through
 * rlkan.sxgoj and use an interlocked counter shared by those continuations, so that only one of
 * them settles the result. BeginTask, EndTask and FromAsync adapt between these objects and the
 * AsyncCallback/IAsyncResult pattern. Cached results created by the static field initializers are
 * reused by several properties.
 */
namespace oflwg {
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Permissions;
using System.Threading;
/// <summary>
/// Provides support for creating and scheduling tasks.
/// </summary>
[DebuggerStepThrough]
internal static class TaskEx
    {
        /// <summary>
        /// IsActive compares activeState against 1, the value of StateActive.
        /// </summary>
        public const int StateInactive = 0;
        public const int StateActive = 1;
        /// <summary>
        /// Static field initializers run in textual order before the static constructor body, so
        /// these cached objects exist before Enabled is set; storing an mpwlu&lt;object&gt; in an
        /// fcqre field relies on mpwlu deriving from fcqre, which the WhenAnyCore constraint also
        /// requires.
        /// </summary>
        private static readonly fcqre completedTask = TaskEx.FromResult<object>(null);
        private static readonly mpwlu<int> zeroTask = TaskEx.FromResult<int>(0);
        private static readonly mpwlu<bool> trueTask = TaskEx.FromResult<bool>(true);
        private static readonly mpwlu<bool> falseTask = TaskEx.FromResult<bool>(false);
        private static int activeState = 0;
        /// <summary>
        /// Exposed by Counter through a plain, non-interlocked read.
        /// </summary>
        private static int counter = 0;
        private static bool enabled;
        /// <summary>
        /// A single shared delegate that takes the xaraq as its state argument instead of capturing
        /// it, so each Delay call registers the same instance without allocating a closure.
        /// </summary>
        private static readonly Action<object> cancelCallback = (Action<object>)((object state) => 
    ((xaraq<object>)state).llkpu()
);
        /// <summary>
        /// Ignores its fcqre argument and disposes whatever object arrives as state; Delay passes
        /// the timer it created.
        /// </summary>
        private static readonly Action<fcqre,object> disposeTimerContinuation = (Action<fcqre,object>)((fcqre task, object timer) => 
    ((IDisposable)timer).Dispose()
);
        /// <summary>
        /// Timer callback shared by every Delay call; the xaraq arrives as the timer state and
        /// pkefc is called on it with null.
        /// </summary>
        private static readonly TimerCallback timerElapsedCallback = (TimerCallback)((object state) => 
    ((xaraq<object>)state).pkefc(null)
);

        /// <summary>
        /// Enabled starts true, so IsActive depends only on activeState until a caller sets Enabled
        /// to false; EnsureInitialized has an empty body.
        /// </summary>
        static TaskEx() {
            TaskEx.Enabled = true;
            TaskEx.EnsureInitialized();
        }

        public static bool Enabled {
            get {
                return TaskEx.enabled;
            }
            set {
                TaskEx.enabled = value;
            }
        }

        /// <summary>
        /// The object is constructed and afrab is called on it before it is returned, so the caller
        /// receives the same instance that afrab was invoked on.
        /// </summary>
        public static fcqre Run(Action action) {
            fcqre task = new fcqre(action);
            task.afrab();
            return task;
        }

        /// <summary>
        /// The state object goes to the constructor together with the delegate; nothing else in
        /// this method reads it.
        /// </summary>
        public static fcqre RunWithState(Action<object> action,object state) {
            fcqre task = new fcqre(action,state);
            task.afrab();
            return task;
        }

        public static mpwlu<TResult> Run<TResult>(Func<TResult> function) {
            mpwlu<TResult> task = new mpwlu<TResult>(function);
            task.afrab();
            return task;
        }

        public static mpwlu<TResult> RunWithState<TResult>(Func<object,TResult> function,object state) {
            mpwlu<TResult> task = new mpwlu<TResult>(function,state);
            task.afrab();
            return task;
        }

        /// <summary>
        /// Delegates to the generic overload with object; the mpwlu&lt;object&gt; it returns is
        /// handed back as an fcqre.
        /// </summary>
        public static fcqre FromException(Exception exception) {
            return TaskEx.FromException<object>(exception);
        }

        /// <summary>
        /// The exception is passed to atwdi without a null check, and einhx is returned already
        /// settled.
        /// </summary>
        public static mpwlu<TResult> FromException<TResult>(Exception exception) {
            xaraq<TResult> tcs = new xaraq<TResult>();
            tcs.atwdi(exception);
            return tcs.einhx;
        }

        /// <summary>
        /// Also used by the static field initializers to build the cached results.
        /// </summary>
        public static mpwlu<TResult> FromResult<TResult>(TResult result) {
            xaraq<TResult> tcs = new xaraq<TResult>();
            tcs.ugxnb(result);
            return tcs.einhx;
        }

        public static fcqre CompletedTask {
            get {
                return TaskEx.completedTask;
            }
        }

        public static bool IsActive {
            get {
                // CompareExchange with -1 as both the new value and the comparand never changes
                // activeState, so it serves as an atomic read; for example, while activeState is 0
                // the call returns 0 and IsActive is false.
                return (TaskEx.Enabled && System.Threading.Interlocked.CompareExchange(ref TaskEx.activeState,-1,-1) == 1);
            }
        }

        public static int Counter {
            get {
                return TaskEx.counter;
            }
        }

        public static mpwlu<int> ZeroTask {
            get {
                return TaskEx.zeroTask;
            }
        }

        public static mpwlu<bool> TrueTask {
            get {
                return TaskEx.trueTask;
            }
        }

        public static mpwlu<bool> FalseTask {
            get {
                return TaskEx.falseTask;
            }
        }

        /// <summary>
        /// Returns the same cached instance as CompletedTask.
        /// </summary>
        public static fcqre Empty {
            get {
                return TaskEx.CompletedTask;
            }
        }

        /// <summary>
        /// 0 calls ugxnb(null) before returning; a positive value hands closures that call ugxnb or
        /// atwdi to aclwp.fyius together with the delay; -1 registers nothing, so nothing in this
        /// method settles the result; any other negative, such as -5, throws.
        /// </summary>
        public static fcqre Delay(int milliseconds) {
            xaraq<object> tcs = new xaraq<object>();
            switch (milliseconds) {
                case 0: {
                    tcs.ugxnb(null);
                    break;
                }
                default: {
                    if (milliseconds > 0) {
                        System.Action onElapsed = (System.Action)delegate {
                                tcs.ugxnb(null);
                            };
                        System.Action<Exception> onError = (System.Action<Exception>)delegate(Exception e) {
                                tcs.atwdi(e);
                            };
                        aclwp.fyius(onElapsed,onError,milliseconds);
                    }
                    else {
                        if (milliseconds != -1) {
                            throw ekfsl.ipcna("milliseconds",(object)milliseconds,"Invalid value.");
                        }
                    }
                    break;
                }
            }
            return tcs.einhx;
        }

        /// <summary>
        /// 0 returns the cached CompletedTask without consulting the token at all. For every other
        /// value the token registration is made first, so an invalid negative still registers with
        /// the token before the exception is thrown.
        /// </summary>
        public static fcqre Delay(int milliseconds,dggme cancellationToken) {
            if (milliseconds == 0) {
                return TaskEx.CompletedTask;
            }
            xaraq<object> tcs = new xaraq<object>();
            cancellationToken.cxdvq(TaskEx.cancelCallback,tcs);
            if (milliseconds > 0) {
                // The timer callback and the token callback both receive the same xaraq as state.
                System.IDisposable timer = mdyrs.bbcih(TaskEx.timerElapsedCallback,tcs,milliseconds);
                // Passes einhx, the shared dispose delegate and the timer to rlkan.savqd, so that
                // disposing the timer goes through disposeTimerContinuation with the timer as its
                // state.
                rlkan.savqd(tcs.einhx,TaskEx.disposeTimerContinuation,timer);
                return tcs.einhx;
            }
            else {
                if (milliseconds != -1) {
                    throw ekfsl.ipcna("milliseconds",(object)milliseconds,"Invalid value.");
                }
            }
            return tcs.einhx;
        }

        /// <summary>
        /// Uses object as the element type; GetResult yields null for any input that is not an
        /// mpwlu&lt;object&gt;.
        /// </summary>
        public static fcqre WhenAll(IEnumerable<fcqre> tasks) {
            if (tasks == null) {
                throw new ArgumentNullException("tasks");
            }
            return TaskEx.WhenAllCore<object>(tasks);
        }

        /// <summary>
        /// The inputs are viewed as fcqre, and GetResult later casts each one back to
        /// mpwlu&lt;TResult&gt; to read its value.
        /// </summary>
        public static mpwlu<TResult[]> WhenAll<TResult>(IEnumerable<mpwlu<TResult>> tasks) {
            if (tasks == null) {
                throw new ArgumentNullException("tasks");
            }
            return TaskEx.WhenAllCore<TResult>(System.Linq.Enumerable.Cast<fcqre>(tasks));
        }

        public static fcqre WhenAll(params fcqre[] tasks) {
            if (tasks == null) {
                throw new ArgumentNullException("tasks");
            }
            return TaskEx.WhenAllCore<object>(tasks);
        }

        public static mpwlu<TResult[]> WhenAll<TResult>(params mpwlu<TResult>[] tasks) {
            if (tasks == null) {
                throw new ArgumentNullException("tasks");
            }
            return TaskEx.WhenAllCore<TResult>(tasks);
        }

        public static mpwlu<fcqre> WhenAny(IEnumerable<fcqre> tasks) {
            if (tasks == null) {
                throw new ArgumentNullException("tasks");
            }
            return TaskEx.WhenAnyCore<fcqre>(tasks);
        }

        public static mpwlu<mpwlu<TResult>> WhenAny<TResult>(IEnumerable<mpwlu<TResult>> tasks) {
            if (tasks == null) {
                throw new ArgumentNullException("tasks");
            }
            return TaskEx.WhenAnyCore<mpwlu<TResult>>(tasks);
        }

        public static mpwlu<fcqre> WhenAny(params fcqre[] tasks) {
            if (tasks == null) {
                throw new ArgumentNullException("tasks");
            }
            return TaskEx.WhenAnyCore<fcqre>(tasks);
        }

        public static mpwlu<mpwlu<TResult>> WhenAny<TResult>(params mpwlu<TResult>[] tasks) {
            if (tasks == null) {
                throw new ArgumentNullException("tasks");
            }
            return TaskEx.WhenAnyCore<mpwlu<TResult>>(tasks);
        }

        /// <summary>
        /// Inputs are checked in enumeration order. The first input that is already IsCompleted
        /// settles the result at once, and the rest of the sequence is not enumerated, so a later
        /// null or unfinished input goes unchecked; for example, [pending A, completed B, null]
        /// yields B.
        /// </summary>
        internal static mpwlu<TTaskResult> WhenAnyCore<TTaskResult>(IEnumerable<TTaskResult> tasks) where TTaskResult : fcqre {
            if (tasks == null) {
                throw new ArgumentNullException("tasks");
            }
            xaraq<TTaskResult> tcs = new xaraq<TTaskResult>();
            List<TTaskResult> uncompletedTasksCollection = new List<TTaskResult>();
            int taskCount = 0;
            
            foreach (TTaskResult task in tasks) {
                if (task == null) {
                    throw new ArgumentException("Null task was specified.");
                }
                if (task.IsCompleted) {
                    tcs.ugxnb(task);
                    return tcs.einhx;
                }
                uncompletedTasksCollection.Add(task);
                taskCount++;
            }
            // Reached only when no input was already complete, so an empty sequence throws here.
            if (taskCount == 0) {
                throw new ArgumentException("No tasks specified.","tasks");
            }
            // Shared by every continuation registered in the loop below.
            int completedTasks = 0;
            foreach (TTaskResult pending in uncompletedTasksCollection) {
                fcqre pendingTask = pending;
                rlkan.sxgoj(pendingTask,(Action<fcqre>)((fcqre completed) => 
    {
        // Only the first continuation to run sees the increment return 1 and calls ugxnb; later
        // ones push the counter to 2, 3 and so on and do nothing.
        if (System.Threading.Interlocked.Increment(ref completedTasks) == 1) {
            tcs.ugxnb((TTaskResult)completed);
        }
    }));
            }
            return tcs.einhx;
        }

        internal static mpwlu<TResult[]> WhenAllCore<TResult>(IEnumerable<fcqre> tasks) {
            if (tasks == null) {
                throw new ArgumentNullException("tasks");
            }
            // tasksToWaitOn holds only the inputs that were unfinished during enumeration, while
            // allTasks keeps every input in its original order, so the result array lines up with
            // the inputs.
            List<fcqre> tasksToWaitOn = new List<fcqre>();
            int incompleteTaskCount = 0;
            List<fcqre> allTasks = new List<fcqre>();
            
            foreach (fcqre task in tasks) {
                if (task == null) {
                    throw new ArgumentException("Null task was specified.");
                }
                if (!(task.IsCompleted)) {
                    tasksToWaitOn.Add(task);
                }
                allTasks.Add(task);
            }
            // Checked only after the whole sequence is enumerated, so a null element anywhere
            // throws before an empty-input error could.
            if (allTasks.Count == 0) {
                throw new ArgumentException("No tasks specified.","tasks");
            }
            xaraq<TResult[]> tcs = new xaraq<TResult[]>();
            incompleteTaskCount = tasksToWaitOn.Count;
            if (incompleteTaskCount == 0) {
                // When nothing is pending the results are published at once from the tasks
                // gathered on the single pass over the sequence.
                TaskEx.SetAllResults<TResult>(tcs,allTasks);
            }
            else {
                // The explicit enumerator with Dispose in finally mirrors what a foreach over the
                // list would do.
                System.Collections.Generic.List<fcqre>.Enumerator enumerator = tasksToWaitOn.GetEnumerator();
                
                try {
                    while (enumerator.MoveNext()) {
                        fcqre current = enumerator.Current;
                        fcqre t = current;
                        rlkan.sxgoj(t,(Action<fcqre>)((fcqre completed) => 
    {
        // Each pending input decrements the counter once; with 3 pending the values go 2, 1, 0,
        // and only the call that reaches 0 calls SetAllResults, exactly once.
        if (System.Threading.Interlocked.Decrement(ref incompleteTaskCount) == 0) {
            TaskEx.SetAllResults<TResult>(tcs,allTasks);
        }
    }));
                    }
                }
                finally {
                    enumerator.Dispose();
                }
            }
            return tcs.einhx;
        }

        /// <summary>
        /// Precedence is: faulted inputs first, then inputs whose albkg is true, then values. For
        /// example, [succeeded, faulted, albkg] calls nsvec with the single inner exception and
        /// ignores the albkg input. The Where query is lazy and is enumerated again by Select.
        /// </summary>
        private static void SetAllResults<TResult>(xaraq<TResult[]> tcs,IEnumerable<fcqre> tasks) {
            IEnumerable<fcqre> faultedTasks = System.Linq.Enumerable.Where(tasks,(Func<fcqre,bool>)((fcqre task) => 
    task.wuiea));
            if (System.Linq.Enumerable.Any(faultedTasks)) {
                tcs.nsvec(System.Linq.Enumerable.Select(faultedTasks,(Func<fcqre,Exception>)((fcqre task) => 
    task.dhkxr.InnerException)));
                return;
            }
            bool isAnyCancelled = System.Linq.Enumerable.Any(tasks,(Func<fcqre,bool>)((fcqre task) => 
    task.albkg));
            if (isAnyCancelled) {
                tcs.fxoqy();
                return;
            }
            // The values are collected in the same order as the inputs.
            TResult[] results = System.Linq.Enumerable.ToArray<TResult>(System.Linq.Enumerable.Select<fcqre,TResult>(tasks,(Func<fcqre,TResult>)((fcqre task) => 
    TaskEx.GetResult<TResult>(task))));
            tcs.ugxnb(results);
        }

        /// <summary>
        /// An input that is not exactly an mpwlu&lt;TResult&gt;, such as a plain fcqre passed to
        /// WhenAll, contributes default(TResult).
        /// </summary>
        private static TResult GetResult<TResult>(fcqre task) {
            mpwlu<TResult> t = task as mpwlu<TResult>;
            if (t != null) {
                return t.ofwaq;
            }
            else {
                return default(TResult);
            }
        }
        /// <summary>
        /// Begins an asynchronous task.
        /// </summary>
        /// <typeparam name="TResult">The type of the result produced by the task.</typeparam>
        /// <param name="func">A delegate that represents the work to execute asynchronously.</param>
        /// <param name="callback">
        /// An optional AsyncCallback delegate to be invoked when the task has completed.
        /// This parameter can be null.
        /// </param>
        /// <param name="state">
        /// An object containing data to be used by the callback delegate.
        /// </param>
        /// <returns>The asynchronous operation that was initiated.</returns>
        /// <remarks>
        /// This overload conforms to the Asynchronous Programming Model pattern, and is to
        /// be used when something (for example, ASP.NET ) needs to initiate an asynchronous operation
        /// and work with it via an IAsyncResult object.
        /// </remarks>
        public static System.IAsyncResult BeginTask<TResult>(Func<TResult> func,AsyncCallback callback,object state) {
            if (func == null) {
                throw new ArgumentNullException("action");
            }
            // The wrapper lambda ignores the taskState argument and calls func; state is handed to
            // RunWithState along with it.
            fcqre t = TaskEx.RunWithState<TResult>((Func<object,TResult>)((object taskState) => 
    func()),state);
            if (callback != null) {
                // The callback receives the same object that BeginTask returns, cast to
                // IAsyncResult.
                rlkan.sxgoj(t,(Action<fcqre>)((fcqre completed) => 
    callback((System.IAsyncResult)t)));
            }
            return (System.IAsyncResult)t;
        }
        /// <summary>
        /// Ends an asynchronous task that was started by a call to BeginTask.
        /// </summary>
        /// <typeparam name="TResult">The return type of functions that can be invoked with TTask.</typeparam>
        /// <param name="asyncResult">The IAsyncResult received from the corresponding BeginTask call.</param>
        /// <returns>The object that has been returned from the delegate called during BeginTask.</returns>
        public static TResult EndTask<TResult>(System.IAsyncResult asyncResult) {
            if (asyncResult == null) {
                throw new ArgumentNullException("asyncResult");
            }
            // The as-cast needs the exact type argument used by BeginTask; a result from
            // BeginTask<int> passed to EndTask<object> becomes null here and throws.
            mpwlu<TResult> asyncTcsTask = asyncResult as mpwlu<TResult>;
            if (asyncTcsTask == null) {
                string format = "The IAsyncResult object supplied to End{0} was not returned from the corresponding Begin{0} method on this class.";
                // The placeholder is filled with an empty string through gqkfj.xoovs.
                throw new ArgumentException(gqkfj.xoovs(format,new object[] { "" }));
            }
            return rlkan.yxgff<TResult>(asyncTcsTask);
        }

        
        public static mpwlu<TResult> Upcast<TInnerResult,TResult>(this mpwlu<TInnerResult> task) where TInnerResult : TResult {
            xaraq<TResult> tcs = new xaraq<TResult>();
            // The new xaraq is settled only from this continuation, according to the jqrtw value
            // of the input.
            rlkan.sxgoj((fcqre)task,(Action<fcqre>)((fcqre completed) => 
    {
        switch (completed.jqrtw) {
            case acqhk.iunch: {
                tcs.fxoqy();
                break;
            }
            case acqhk.oxamr: {
                // The value is cast through object to reach TResult.
                tcs.ugxnb((TResult)(object)task.ofwaq);
                break;
            }
            case acqhk.laiko: {
                tcs.atwdi(task.dhkxr.InnerException);
                break;
            }
            default: {
                // This throw happens inside the continuation, not in Upcast itself, and leaves the
                // xaraq unsettled.
                throw new InvalidOperationException("Unexpected task status.");
            }
        }
    }));
            return tcs.einhx;
        }
        
        /// <summary>
        /// The xaraq is settled only from the callback handed to beginFunc: endFunc's value goes to
        /// ugxnb and any exception it throws goes to atwdi.
        /// </summary>
        public static mpwlu<TR> FromAsync<TR>(Action<System.AsyncCallback> beginFunc,Func<System.IAsyncResult,TR> endFunc) {
            if (beginFunc == null) {
                throw new ArgumentNullException("beginFunc");
            }
            if (endFunc == null) {
                throw new ArgumentNullException("endFunc");
            }
            xaraq<TR> tcs = new xaraq<TR>();
            try {
                beginFunc((System.AsyncCallback)((System.IAsyncResult asyncResult) => 
    
{
        try {
            TR result = endFunc(asyncResult);
            tcs.ugxnb(result);
        }
        catch (Exception e) {
            tcs.atwdi(e);
        }
    }));
            }
            catch (Exception ex) {
                tcs.atwdi(ex);
            }
            return tcs.einhx;
        }

        public static fcqre FromCanceled(dggme ct) {
            return TaskEx.FromCanceled<object>(ct);
        }

        /// <summary>
        /// ct must have nihls set, otherwise ArgumentOutOfRangeException is thrown; the token
        /// itself is not stored in the returned object, which is settled with fxoqy.
        /// </summary>
        public static mpwlu<T> FromCanceled<T>(dggme ct) {
            if (!ct.nihls) {
                throw new ArgumentOutOfRangeException("ct","Cancellation has not been requested.");
            }
            xaraq<T> tcs = new xaraq<T>();
            tcs.fxoqy();
            return tcs.einhx;
        }

        /// <summary>
        /// Always returns false.
        /// </summary>
        public static bool IsNativeSupported() {
            return false;
        }
        /// <summary>
        /// Compatibility shim method that is a no-op.
        /// </summary>
        public static void EnsureInitialized() {
        }
        /// <summary>
        /// Compatibility shim method that is a no-op.
        /// </summary>
        public static void Reset() {
        }
    }
}// Namespace End
