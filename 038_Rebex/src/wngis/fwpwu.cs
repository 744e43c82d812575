using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using SR = wngis.guemr;
using ThreadPriority = System.Threading.ThreadPriority;

namespace wngis
{
    /// <summary>
    /// Provides set of module-level constants and static methods.
    /// </summary>
    internal static class fwpwu
    {
        public const int hkkaf = 0;
        public const int wlvpb = 1;

        #region Task Constructors

        /// <summary>
        /// Creates and starts a new <b>Task</b> with a special argument given.
        /// The callback method passed in <paramref name="action"/>
        /// will be invoked when the queued task is executed.
        /// Argument specified in <paramref name="state"/> will be passed to the callback method.
        /// </summary>
        /// <param name="action">A handler which performs the body of the created task.</param>
        /// <param name="state">An object that contains data to be used by the callback method.</param>
        /// <returns><b>Task</b> representing the given callback.</returns>
        public static pzjfo jexor(System.Action<object> action, object state)
        {
            var a = new pzjfo(action, state);
            // The task is started here, before it is returned. The three factories below follow
            // the same create, start and return steps.
            a.slzyj();
            return a;
        }
        /// <summary>
        /// Creates and starts a new <b>Task</b> which will execute the given synchronous method.
        /// </summary>
        /// <param name="action">A handler which performs the body of the created task.</param>
        /// <returns><b>Task</b> representing the given callback.</returns>
        public static pzjfo kaibc(System.Action action)
        {
            var a = new pzjfo(action);
            a.slzyj();
            return a;
        }
        /// <summary>
        /// Creates and starts a new Task(TResult) with an argument specified.
        /// Argument <paramref name="state"/> contains data to be used by the callback method.
        /// </summary>
        /// <param name="function">A callback which performs the body of the created task.</param>
        /// <param name="state">An object that contains data to be used by the callback method.</param>
        /// <returns><b>Task</b> representing the given callback.</returns>
        public static qebsn<TResult> ywxej<TResult>(System.Func<object, TResult> function, object state)
        {
            var a = new qebsn<TResult>(function, state);
            a.slzyj();
            return a;
        }
        /// <summary>
        /// Creates and starts a new Task(TResult) which executes the given function.
        /// </summary>
        /// <param name="function">A function which performs the body of the created task.</param>
        /// <returns><b>Task</b> representing the given callback.</returns>
        public static qebsn<TResult> oucsq<TResult>(System.Func<TResult> function)
        {
            var a = new qebsn<TResult>(function);
            a.slzyj();
            return a;
        }

        #endregion
        #region Task Factorizations

        /// <summary>
        /// Creates a task that will complete with a specified <paramref name="exception">exception</paramref>.
        /// </summary>
        /// <param name="exception">An exception that the task will handle.</param>
        /// <returns>Task that may be queried for its completion notification of the specified exception.</returns>
        public static pzjfo itzdk(System.Exception exception)
        {
            // The non-generic faulted task is the object-typed task from znxxh. Callers of this
            // overload never see its result type.
            return znxxh<object>(exception);
        }

        /// <summary>
        /// Creates a task that will complete with a specified <paramref name="exception">exception</paramref>.
        /// </summary>
        /// <param name="exception">An exception that the task will handle.</param>
        /// <typeparam name="TResult">Resulting type of the task.</typeparam>
        /// <returns>Task that may be queried for its completion notification of the specified exception.</returns>
        public static qebsn<TResult> znxxh<TResult>(System.Exception exception)
        {
            var tcs = new xcocz<TResult>();
            tcs.rqklv(exception);
            return tcs.kansv;
        }

        /// <summary>
        /// Creates a task that will complete with a specified <paramref name="result">result</paramref>.
        /// </summary>
        /// <param name="result">A result which the task will handle.</param>
        /// <typeparam name="TResult">Resulting type of the task.</typeparam>
        /// <returns>Task that may be queried for its completion notification of the specified result.</returns>
        public static qebsn<TResult> odquu<TResult>(TResult result)
        {
            var tcs = new xcocz<TResult>();
            tcs.vlmhy(result);
            return tcs.kansv;
        }

        /// <summary>
        /// Gets an already completed <see cref="System.Threading.Tasks.Task">Task</see> instance.
        /// </summary>
        public static pzjfo ipnle
        {
            // Returns the one shared instance built in the static constructor, so every call gives
            // the same object.
            get { return nullResultTask; }
        }

        static readonly pzjfo nullResultTask;

        #endregion
        #region Other Properties

        /// <summary>
        /// Indication of whether the library implementations are preferred to be used
        /// when available or not.
        /// </summary>
        /// <remarks>
        /// The default value of this property is true.
        /// </remarks>
        public static bool nrimq
        {
            // The default of true is assigned in the static constructor.
            get { return preferLibrary; }
            set { preferLibrary = value; }
        }

        /// <summary>
        /// Gets indication of whether the .Net 4.0 Task Parallel Library implementation is used.
        /// </summary>
        public static bool sfrtm
        {
            get
            {
                // The comparand and the replacement are both -1, so the field is never changed and
                // this acts as an atomic read. The property is true only when the preference flag
                // is set and the state equals 1.
                return nrimq &&
                    System.Threading.Interlocked.CompareExchange(
                        ref parallelLibraryState,
                        -1,
                        -1) == 1;
            }
        }

        /// <summary>
        /// Gets the thread identifier stored by this class.
        /// </summary>
        public static int uycgv
        {
            get { return threadIdentifier; }
        }

        static int parallelLibraryState;

        static int threadIdentifier;

        // Specifies whether the library implementations are preferred
        // to be used when available or not.
        static bool preferLibrary;

        /// <summary>
        /// Gets an already completed <see cref="System.Threading.Tasks.Task">Task</see>
        /// with the value of <see langword="true">true</see>.
        /// </summary>
        public static qebsn<bool> iaggz
        {
            // One shared instance, created once in the static constructor.
            get { return trueTask; }
        }

        static readonly qebsn<bool> trueTask;

        /// <summary>
        /// Gets an already completed <see cref="System.Threading.Tasks.Task">Task</see>
        /// with the value of <see langword="false">false</see>.
        /// </summary>
        public static qebsn<bool> pivwh
        {
            get { return falseTask; }
        }

        static readonly qebsn<bool> falseTask;

        /// <summary>
        /// Gets an already completed <see cref="System.Threading.Tasks.Task">Task</see>
        /// with the value of <see langword="null">null</see>.
        /// </summary>
        public static pzjfo owtcg
        {
            // This is the same instance as ipnle, not a separate completed task.
            get { return fwpwu.ipnle; }
        }

        /// <summary>
        /// Gets an already completed <see cref="System.Threading.Tasks.Task">Task</see>
        /// with the value of <see langword="0">0</see>.
        /// </summary>
        public static qebsn<int> mnxbx
        {
            get { return zeroTask; }
        }

        static readonly qebsn<int> zeroTask;

        // Cancels the task completion source passed as state.
        static readonly System.Action<object> cancelCallback;

        // Disposes the object passed as state.
        static readonly System.Action<pzjfo, object> disposeStateCallback;

        // Completes the task completion source passed as state.
        static readonly System.Threading.TimerCallback timerCallback;

        /// <summary>
        /// Runs once, before any member is used. Every readonly field is assigned here, so the
        /// shared tasks and callbacks exist before any delay or combinator needs them.
        /// </summary>
        static fwpwu()
        {
            parallelLibraryState = 0;
            threadIdentifier = 0;
            // The shared completed tasks are built through odquu, which uses no other static
            // field, so they can be created before the callbacks.
            nullResultTask = odquu<object>(null);
            zeroTask = odquu<int>(0);
            trueTask = odquu<bool>(true);
            falseTask = odquu<bool>(false);
            // The cast requires the registered state to be an xcocz<object>. oeimf always passes
            // one.
            cancelCallback = o => ((xcocz<object>)o).glfpq();
            disposeStateCallback = (t, d) => ((IDisposable)d).Dispose();
            // Completing with null fits the object-typed source that oeimf passes as timer state.
            timerCallback = o => ((xcocz<object>)o).wrkqz(null);

            nrimq = true;

            // patle has an empty body in this class.
            patle();
        }


        #endregion
        #region Task Delays

        /// <summary>
        /// Creates a task that will complete after a time delay.
        /// </summary>
        /// <param name="millisecondsDelay">The number of milliseconds to wait before completing the returned task,
        /// or <see cref="System.Threading.Timeout.Infinite">Timeout.Infinite</see> to wait indefinitely.</param>
        public static pzjfo fzvsh(int millisecondsDelay)
        {
            var tcs = new xcocz<object>();
            // A zero delay completes at once. The result is still a new task, whereas oeimf
            // returns the shared ipnle for zero.
            if (millisecondsDelay == 0)
            {
                tcs.vlmhy(null);
            }
            else
                if (millisecondsDelay > 0)
                {
                    // Positive delays are completed through ogtfr.ywwkc. Its error handler faults
                    // the task, so a failure is reported through the task and not lost.
                    ogtfr.ywwkc(() => tcs.vlmhy(null), e => tcs.rqklv(e), millisecondsDelay);
            }
            else
                // Checks for infinite timeout.
                if (millisecondsDelay == -1)
            {
                // Do nothing.
            }
            else
            {
                // Negative values other than -1 are rejected. For example, -2 throws, while -1
                // returns a task that this method never completes.
                throw oeciu.fuvqf(
                    "milliseconds",
                    millisecondsDelay,
                    "Invalid value.");
            }
            return tcs.kansv;
        }

        /// <summary>
        /// Creates a cancellable task that will complete after a specified time interval.
        /// </summary>
        /// <param name="millisecondsDelay">The number of milliseconds to wait before completing the returned task,
        /// or <see cref="System.Threading.Timeout.Infinite">Timeout.Infinite</see> to wait indefinitely.</param>
        /// <param name="cancellationToken">The cancellation token to monitor for cancellation requests.</param>
        public static pzjfo oeimf(int millisecondsDelay, xpkqj cancellationToken)
        {
            // A zero delay returns the shared completed task without looking at the token, so even
            // a cancelled token yields a successful task.
            if (millisecondsDelay == 0)
            {
                return ipnle;
            }
            var tcs = new xcocz<object>();
            // Registered before the timer exists, so cancellation can end the task for any delay.
            // With -1 no timer is created, and cancellation is the only path here that completes
            // it.
            cancellationToken.adfdm(cancelCallback, tcs);
            if (millisecondsDelay > 0)
            {
                // A period of Timeout.Infinite makes the timer fire once. timerCallback then
                // completes the same tcs with null.
                var timer = new System.Threading.Timer(timerCallback, tcs, millisecondsDelay, Timeout.Infinite);
                // The timer is passed as state together with disposeStateCallback, which disposes
                // whatever state it is given.
                qacvr.qieud(tcs.kansv, disposeStateCallback, timer);
                return tcs.kansv;
            }
            else
                // Checks for infinite timeout.
                if (millisecondsDelay == -1)
            {
                return tcs.kansv;
            }
            else
            {
                // Same rule as fzvsh: -1 waits for cancellation only, and any other negative value
                // throws. Cancellation has already been registered when this throws.
                throw oeciu.fuvqf(
                    "milliseconds",
                    millisecondsDelay,
                    "Invalid value.");
            }
        }

        #endregion
        #region Task Combinators

        /// <summary>
        /// Creates a task that represents the <see cref="System.Threading.Tasks.Task.ContinueWith(System.Action{System.Threading.Tasks.Task})">action 
        /// completion of all of the supplied tasks</see>.
        /// </summary>
        /// <param name="tasks">The list of tasks which will be monitored for completion.</param>
        public static pzjfo xnsho(IEnumerable<pzjfo> tasks)
        {
            if (tasks == null)
            {
                throw new ArgumentNullException(
                    "tasks");
            }
            // Non-generic tasks are combined with object as the result type. Their slots in the
            // result array hold null (see GetResultOrDefault).
            return iscyv<object>(tasks);
        }

        /// <summary>
        /// Creates a task that represents the <see cref="System.Threading.Tasks.Task.ContinueWith(System.Action{System.Threading.Tasks.Task})">action 
        /// completion of all of the supplied tasks</see>.
        /// </summary>
        /// <param name="tasks">The list of tasks which will be monitored for completion.</param>
        public static qebsn<TResult[]> yzwzd<TResult>(IEnumerable<qebsn<TResult>> tasks)
        {
            if (tasks == null)
            {
                throw new ArgumentNullException(
                    "tasks");
            }
            // Cast changes only the static type. The elements are still qebsn<TResult>, so their
            // results are read back into the array.
            return iscyv<TResult>(tasks.Cast<pzjfo>());
        }

        /// <summary>
        /// Creates a task that represents the <see cref="System.Threading.Tasks.Task.ContinueWith(System.Action{System.Threading.Tasks.Task})">action 
        /// completion of all of the supplied tasks</see>.
        /// </summary>
        /// <param name="tasks">The array of tasks which will be monitored for completion.</param>
        public static pzjfo ggtol(params pzjfo[] tasks)
        {
            if (tasks == null)
            {
                throw new ArgumentNullException(
                    "tasks");
            }
            return iscyv<object>(tasks);
        }

        /// <summary>
        /// Creates a task that represents the <see cref="System.Threading.Tasks.Task.ContinueWith(System.Action{System.Threading.Tasks.Task})">action 
        /// completion of all of the supplied tasks</see>.
        /// </summary>
        /// <param name="tasks">The array of tasks which will be monitored for completion.</param>
        public static qebsn<TResult[]> ltjit<TResult>(params qebsn<TResult>[] tasks)
        {
            if (tasks == null)
            {
                throw new ArgumentNullException(
                    "tasks");
            }
            return iscyv<TResult>(tasks);
        }

        /// <summary>
        /// Creates a task that represents the <see cref="System.Threading.Tasks.Task.ContinueWith(System.Threading.Tasks.Task)">continuation
        /// completion of one of the supplied tasks</see>.
        /// </summary>
        /// <param name="tasks">The list of tasks which will be monitored for completion.</param>
        public static qebsn<pzjfo> rrtgo(IEnumerable<pzjfo> tasks)
        {
            if (tasks == null)
            {
                throw new ArgumentNullException(
                    "tasks");
            }
            return wojxz<pzjfo>(tasks);
        }

        /// <summary>
        /// Creates a task that represents the <see cref="System.Threading.Tasks.Task.ContinueWith(System.Threading.Tasks.Task)">continuation
        /// completion of one of the supplied tasks</see>.
        /// </summary>
        /// <param name="tasks">The list of tasks which will be monitored for completion.</param>
        /// <returns>A task whose result is the first completed task.</returns>
        public static qebsn<qebsn<TResult>> mjqhj<TResult>(IEnumerable<qebsn<TResult>> tasks)
        {
            if (tasks == null)
            {
                throw new ArgumentNullException(
                    "tasks");
            }
            return wojxz<qebsn<TResult>>(tasks);
        }

        /// <summary>
        /// Creates a task that represents the <see cref="System.Threading.Tasks.Task.ContinueWith(System.Threading.Tasks.Task)">continuation
        /// completion of one of the supplied tasks</see>.
        /// </summary>
        /// <param name="tasks">The list of tasks which will be monitored for completion.</param>
        public static qebsn<pzjfo> cofbt(params pzjfo[] tasks)
        {
            if (tasks == null)
            {
                throw new ArgumentNullException(
                    "tasks");
            }
            return wojxz<pzjfo>(tasks);
        }

        /// <summary>
        /// Creates a task that represents the <see cref="System.Threading.Tasks.Task.ContinueWith(System.Threading.Tasks.Task)">continuation
        /// completion</see>.
        /// </summary>
        /// <param name="task1">The first  task to watch for completion.</param>
        /// <param name="task2">The second  task to watch for completion.</param>
        /// <returns>A task whose result is the first completed task.</returns>
        public static qebsn<qebsn<TResult>> oqldh<TResult>(qebsn<TResult> task1, qebsn<TResult> task2)
        {
            if (task1 == null)
            {
                throw new ArgumentNullException("task1");
            }
            if (task2 == null)
            {
                throw new ArgumentNullException("task2");
            }
            return wojxz<qebsn<TResult>>(new[] { task1, task2 });
        }

        /// <summary>
        /// Creates a task that represents the <see cref="System.Threading.Tasks.Task.ContinueWith(System.Threading.Tasks.Task)">continuation
        /// completion</see>.
        /// </summary>
        /// <param name="task1">The first  task to watch for completion.</param>
        /// <param name="task2">The second  task to watch for completion.</param>
        public static qebsn<pzjfo> krzug(pzjfo task1, pzjfo task2)
        {
            if (task1 == null)
            {
                throw new ArgumentNullException("task1");
            }
            if (task2 == null)
            {
                throw new ArgumentNullException("task2");
            }
            return wojxz<pzjfo>(new[] { task1, task2 });
        }

        /// <summary>
        /// Creates a task that represents the <see cref="System.Threading.Tasks.Task.ContinueWith(System.Threading.Tasks.Task)">continuation
        /// completion of one of the supplied tasks</see>.
        /// </summary>
        /// <param name="tasks">The array of tasks which will be monitored for completion.</param>
        public static qebsn<qebsn<TResult>> ypgtg<TResult>(params qebsn<TResult>[] tasks)
        {
            if (tasks == null)
            {
                throw new ArgumentNullException(
                    "tasks");
            }
            return wojxz<qebsn<TResult>>(
                tasks);
        }

        /// <summary>
        /// Creates a task that completes when any of the supplied tasks completes.
        /// Its result is the first completed task.
        /// </summary>
        /// <typeparam name="TTaskResult">
        /// The type of the tasks to watch.
        /// </typeparam>
        /// <param name="tasks">
        /// The tasks which will be monitored for completion.
        /// </param>
        internal static qebsn<TTaskResult> wojxz<TTaskResult>(IEnumerable<TTaskResult> tasks)
            where TTaskResult : pzjfo
        {
            if (tasks == null)
            {
                throw new ArgumentNullException(
                    "tasks");
            }

            ///////////////////////////////
            // Init main result.
            var resultSource =
                new xcocz<TTaskResult>();
            // The list of tasks to continue upon completion of these tasks.
            List<TTaskResult> taskList =
                new List<TTaskResult>();

            int taskCount = 0;
            foreach (TTaskResult t in tasks)
            {
                if (t == null)
                {
                    throw new System.ArgumentException(
                        "Null task was specified.");
                }
                // An already completed task wins at once. The first one in enumeration order is
                // returned, and later items are neither enumerated nor null-checked.
                if (t.IsCompleted)
                {
                    resultSource.vlmhy(t);
                    return resultSource.kansv;
                }
                taskList.Add(t);
                taskCount++;
            }
            // Empty input throws instead of returning a task that could never complete.
            if (taskCount == 0)
            {
                throw new ArgumentException(
                    "No tasks specified.",
                    "tasks");
            }
            // Shared by all continuations. Only the continuation that raises it from 0 to 1 sets
            // the result; later finishers only increment it.
            int completedCount = 0;

            foreach (pzjfo t in taskList)
            {
                qacvr.xfujn(
                    t,
                    finished =>
                    {
                        // Result was not set yet.
                        if (System.Threading.Interlocked.Increment(
                            ref completedCount) == 1)
                        {
                            // This (first completed) task is specified as a returning one.
                            resultSource.vlmhy(
                                (TTaskResult)finished);
                        }
                    });
            }
            ///////////////////////////////

            return resultSource.kansv;
        }
        /// <summary>
        /// Creates a task that completes when all of the supplied tasks complete.
        /// </summary>
        /// <typeparam name="TResult">The type of the task results.</typeparam>
        /// <param name="tasks">The tasks which will be monitored for completion.</param>
        /// <returns>A task whose result holds the results of all the tasks.</returns>
        internal static qebsn<TResult[]> iscyv<TResult>(IEnumerable<pzjfo> tasks)
        {
            if (tasks == null)
            {
                throw new ArgumentNullException(
                    "tasks");
            }

            ///////////////////////////////
            // Initializes the list of tasks to continue upon completion of these tasks.
            List<pzjfo> taskList = new List<pzjfo>();
            // allTasks keeps every task in input order for the result array. taskList holds only
            // the ones still running, and only those get continuations.
            List<pzjfo> allTasks = new List<pzjfo>();
            foreach (pzjfo t in tasks)
            {
                if (t == null)
                {
                    throw new System.ArgumentException(
                        "Null task was specified.");
                }
                if (t.IsCompleted == false)
                {
                    taskList.Add(t);
                }
                allTasks.Add(t);
            }
            // Empty input throws, as in wojxz.
            if (allTasks.Count == 0)
            {
                throw new ArgumentException(
                    "No tasks specified.",
                    "tasks");
            }

            var resultSource =
                new xcocz<TResult[]>();

            int pendingCount;
            // The count is set before any continuation is attached, because a continuation may run
            // at once if its task has just finished. For example, three pending tasks start the
            // count at 3, and the finisher that brings it to 0 builds the result.
            if ((pendingCount = taskList.Count) > 0)
            {
                foreach (pzjfo t in taskList)
                {
                    qacvr.xfujn(
                        t,
                        finished =>
                        {
                            if (System.Threading.Interlocked.Decrement(
                                ref pendingCount) == 0)
                            {
                                // Built from allTasks, so tasks that were already complete at the
                                // start are included too.
                                SetResultFromTasks(resultSource, allTasks);
                            }
                        });
                }
            }
            else
            {
                // Every task had completed already, so the result is set synchronously before
                // returning.
                SetResultFromTasks(resultSource, allTasks);
            }
            // =============================
            return resultSource.kansv;
        }
        /// <summary>
        /// Adjusts the result of a collection of tasks in compliance to it's current state.
        /// </summary>
        /// <typeparam name="TResult">The type of the task results.</typeparam>
        private static void SetResultFromTasks<TResult>(
            xcocz<TResult[]> resultSource,
            IEnumerable<pzjfo> tasks)
        {
            IEnumerable<pzjfo> faultedTasks =
                tasks.Where(p => p.kphbr);
            // Faults take precedence: if any task faulted, the result faults with one exception
            // per faulted task, even when others were cancelled.
            if (faultedTasks.Any())
            {
                resultSource.iuawy(
                    faultedTasks.Select(p => p.ywtoj.InnerException));
            }
            else
            {
                // With no faults, a single cancelled task cancels the whole result.
                if (tasks.Any(p => p.hndko))
                {
                    resultSource.ytirh();
                }
                else
                {
                    // Results keep input order; for example, inputs t1, t2, t3 give an array of
                    // length 3 in that order.
                    resultSource.vlmhy(
                        tasks.Select(p => (TResult)GetResultOrDefault<TResult>(p)).ToArray());
                }
            }
        }
        /// <summary>
        /// If the given task is an instance of the incoming <typeparamref name="TResult"/>
        /// generic task, this method will produce it's result. Otherwise, a
        /// default <typeparamref name="TResult"/> value is returned to
        /// guarantee the typed functionality of the calling scope.
        /// </summary>
        /// <typeparam name="TResult">The type of the task results.</typeparam>
        /// <param name="task">The task to inspect and process.</param>
        private static TResult GetResultOrDefault<TResult>(pzjfo task)
        {
            var t = task as qebsn<TResult>;
            // Tasks that are not qebsn<TResult> contribute default(TResult). For example, with
            // TResult int a non-generic task gives 0, and with object it gives null.
            return t != null ? t.hbndg : default(TResult);
        }
        #endregion
        #region Async support

        /// <summary>
        /// Starts executing the given function asynchronously and then returns
        /// immediately. Use <see cref="fwpwu.aktwf{TResult}">aktwf</see> method
        /// to retrieve the value returned by the function.
        /// </summary>
        /// <param name="action">The function to execute.</param>
        /// <param name="callback">The method to be called when the operation is completed.</param>
        /// <param name="state">An application-specific state information.</param>
        public static System.IAsyncResult vixqp<TResult>(
            System.Func<TResult> action,
            System.AsyncCallback callback,
            object state)
        {
            if (action == null)
                throw new ArgumentNullException(
                    "action");

            // queue the task
            pzjfo task = ywxej<TResult>(
                s => action(),
                state);

            // hook up the continuation if user specified a callback
            if (callback != null)
            {
                // The callback receives the task itself as its IAsyncResult, which is the object
                // aktwf accepts back.
                qacvr.xfujn(task,
                    t =>
                    {
                        callback(task);
                    });
            }

            // The returned task is what must later be handed to aktwf.
            return task;
        }

        /// <summary>
        /// Method to be called when an asynchronous operation begun by 
        /// the <see cref="fwpwu.vixqp{TResult}">vixqp</see> method completes.
        /// </summary>
        /// <param name="asyncResult">The pending asynchronous request for an operation.</param>
        public static TResult aktwf<TResult>(System.IAsyncResult asyncResult)
        {
            // Argument checking...
            if (asyncResult == null)
                throw new System.ArgumentNullException(
                    "asyncResult");
            // The type test requires exactly the TResult used at begin. A task with another result
            // type is rejected even if its value would convert.
            if ((asyncResult is qebsn<TResult>) == false)
                throw new ArgumentException(
                    SR.xzfcx(
                        "The IAsyncResult object supplied to End{0} was not returned from the corresponding Begin{0} method on this class.",
                        ""));

            // Returns the result of the given task...
            qebsn<TResult> t = (qebsn<TResult>)asyncResult;
            return qacvr.wevdj(t);
        }

        #endregion
        #region Sync Extensions

        /// <summary>
        /// Unwraps the result of a given task to a separate task.
        /// </summary>
        public static qebsn<TResult> rfejx<TInnerResult, TResult>(
            this qebsn<TInnerResult> task
            )
            where TInnerResult : TResult
        {
            var resultSource = new xcocz<TResult>();

            qacvr.xfujn(task,
                t =>
                {
                    // The continuation runs after the task completes, so only the three final
                    // states are expected.
                    switch (t.abqnu)
                    {
                        case TaskStatus.Canceled:
                            resultSource.ytirh();
                            break;
                        case TaskStatus.RanToCompletion:
                            // The constraint TInnerResult : TResult lets the inner result be set
                            // without a cast.
                            resultSource.vlmhy(task.hbndg);
                            break;
                        case TaskStatus.Faulted:
                            // The fault is forwarded as the inner exception of the task's
                            // exception.
                            resultSource.rqklv(
                                task.ywtoj.InnerException);
                            break;
                        default:
                            // Unexpected task status
                            throw new InvalidOperationException(
                                "Unexpected task status.");
                    }
                });

            return resultSource.kansv;
        }

        #endregion
        #region Async Extensions

        /// <summary>
        /// Implements the async-await pattern for a legacy APM programming model.
        /// </summary>
        /// <param name="beginFunc">A function delegate that represents the BeginXXX method in the Asynchronous Programming Model pattern.</param>
        /// <param name="endFunc">A function delegate that represents the EndXXX method in the Asynchronous Programming Model pattern.</param>
        public static qebsn<TR> ffpug<TR>(
            System.Action<System.AsyncCallback> beginFunc,
            Func<System.IAsyncResult, TR> endFunc)
        {
            if (beginFunc == null)
            {
                throw new System.ArgumentNullException(
                    "beginFunc");
            }
            if (endFunc == null)
            {
                throw new System.ArgumentNullException(
                    "endFunc");
            }

            var resultSource =
                new xcocz<TR>();
            // A synchronous throw from beginFunc is caught and returned as a faulted task, not
            // thrown to the caller.
            try
            {
                beginFunc(
                    asyncResult =>
                    {
                        try
                        {
                            // Errors of the end method are reported through the task.
                            TR r = endFunc(asyncResult);
                            resultSource.vlmhy(r);
                        }
                        catch (Exception e)
                        {
                            resultSource.rqklv(e);
                        }
                    });
            }
            catch (Exception e)
            {
                resultSource.rqklv(e);
            }
            return resultSource.kansv;
        }

        #endregion
        #region Cancellation

        /// <summary>
        /// Creates a task completing itself upon a cancellation request activation.
        /// </summary>
        /// <param name="ct">The cancellation requet acceptor.</param>
        public static pzjfo ndlfe(xpkqj ct)
        {
            return iwryu<object>(ct);
        }

        /// <summary>
        /// Creates a task completing itself upon a cancellation request activation.
        /// </summary>
        /// <typeparam name="T">The dummying result type of the generating task.</typeparam>
        /// <param name="ct">The cancellation requet acceptor.</param>
        public static qebsn<T> iwryu<T>(xpkqj ct)
        {
            // Cancellation must already be requested, otherwise this throws. The result is always
            // an already cancelled task, never one that waits on the token.
            if (ct.bznth == false)
            {
                throw new ArgumentOutOfRangeException(
                    "ct",
                    "Cancellation has not been requested.");
            }
            // Generates an already cancelled task
            var tcs = new xcocz<T>();
            tcs.ytirh();
            return tcs.kansv;
        }

        #endregion
        #region Support Methods

        /// <summary>
        /// A Boolean value specifying if the current threading implementation
        /// support wait-and-pulse functionality.
        /// </summary>
        public static bool itnht()
        {
            // Always false in this class.
            return false;
        }

        /// <summary>
        /// Checks internal integrity of the used library.
        /// </summary>
        public static void patle()
        {
        }
        public static void vcadk()
        {
        }

        #endregion
    }
}
