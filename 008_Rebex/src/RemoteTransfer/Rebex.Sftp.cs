/*
 * Runs methods on pooled background threads behind the IAsyncResult pattern, speaks the SCP wire
 * protocol over an SSH channel, and can cap channel throughput in each direction.
 * AsyncMethodResult invokes a method or delegate by reflection on a worker handed out by
 * ThreadRunner. It stores the result or exception, signals a wait handle, then runs the callback,
 * and EndInvoke blocks on that handle and returns the outcome once. ScpProtocol sends commands and
 * parses responses from a read-ahead buffer that ReceiveData drains before it reads the channel,
 * so file data that arrives with a header is kept. ScpMessage models one protocol line, and small
 * helpers cover hex parsing, task re-typing, context ids and a '/'-rooted remote traverser.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Common;
namespace RemoteTransfer
{
    /// <summary>
    /// Begin/End state object for one reflective call. Construct it, call Start to queue the call,
    /// then call EndInvoke once to wait for and collect the outcome. Dispose only releases the wait
    /// handle.
    /// </summary>
    internal class AsyncMethodResult : IAsyncResult, IDisposable
    {
        /// <summary>
        /// The object the method is invoked on. For the delegate constructor this is the delegate
        /// itself, and EndInvoke(owner, endMethod) compares it to owner by reference.
        /// </summary>
        private readonly object target;
        private readonly string methodName;
        private readonly MethodInfo method;
        private readonly object[] parameters;
        private readonly AsyncCallback callback;
        private readonly object asyncState;
        /// <summary>
        /// The pool thread returned by ThreadRunner.Run. After the call ends, the same thread can
        /// be handed later calls.
        /// </summary>
        private Thread workerThread;
        private object result;
        private Exception error;
        /// <summary>
        /// Execute sets this to 1 once the call has finished, whether or not it succeeded.
        /// IsCompleted reads it through Interlocked so other threads see the change.
        /// </summary>
        private int completed;
        /// <summary>
        /// The first EndInvoke sets this to 1, and any later call finds it already set and throws.
        /// </summary>
        private int ended;
        /// <summary>
        /// Manual-reset, so the handle stays signalled for every waiter after completion. Dispose
        /// sets it to null, which is what IsDisposed tests.
        /// </summary>
        private ManualResetEvent waitHandle = new ManualResetEvent(false);
        /// <summary>
        /// Delegate form: the call goes through the delegate type's Invoke method with the delegate
        /// as target, so parameters must fit the delegate signature. Nothing is checked here.
        /// </summary>
        public AsyncMethodResult(string name, Delegate invoke, AsyncCallback callback, object state, params object[] parameters)
        {
            methodName = name;
            method = invoke.GetType().GetMethod("Invoke");
            target = invoke;
            this.callback = callback;
            asyncState = state;
            this.parameters = parameters;
        }
        /// <summary>
        /// Reflection form: only the parameter count is checked, so a two-parameter method given
        /// three arguments throws NotSupportedException at once. Argument types are checked later
        /// by MethodInfo.Invoke on the worker thread, where a mismatch becomes the stored error.
        /// </summary>
        public AsyncMethodResult(object target, MethodInfo method, AsyncCallback callback, object state, params object[] parameters)
        {
            methodName = method.Name;
            this.method = method;
            this.target = target;
            this.callback = callback;
            asyncState = state;
            this.parameters = parameters;
            if (this.method.GetParameters().Length != this.parameters.Length)
            {
                throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture, "Unable to asynchronously call non-existent method {0}.", methodName));
            }
        }
        public object AsyncState
        {
            get
            {
                return asyncState;
            }
        }
        public WaitHandle AsyncWaitHandle
        {
            get
            {
                return waitHandle;
            }
        }
        /// <summary>
        /// Execute always runs on a pool thread, so the call never finishes inside the Begin call.
        /// </summary>
        public bool CompletedSynchronously
        {
            get
            {
                return false;
            }
        }
        public bool IsCompleted
        {
            get
            {
                return Interlocked.CompareExchange(ref completed, 0, 0) != 0;
            }
        }
        /// <summary>
        /// Null until Start. Once the call completes, the thread may already be running another
        /// queued call.
        /// </summary>
        public Thread WorkerThread
        {
            get
            {
                return workerThread;
            }
        }
        /// <summary>
        /// Only Dispose clears the handle. EndInvoke closes it without clearing it, so this stays
        /// false after EndInvoke.
        /// </summary>
        public bool IsDisposed
        {
            get
            {
                return waitHandle == null;
            }
        }
        internal string MethodName
        {
            get
            {
                return methodName;
            }
        }
        /// <summary>
        /// Hands Execute to ThreadRunner and keeps the thread it returns for WorkerThread.
        /// </summary>
        public void Start()
        {
            workerThread = ThreadRunner.Run(new ThreadStart(Execute));
        }
        /// <summary>
        /// Rejects a result that came from a different Begin method or object. Method name, return
        /// type and target must all match, or ArgumentException is thrown before any waiting.
        /// </summary>
        public object EndInvoke(object owner, MethodInfo endMethod)
        {
            if (method.Name != endMethod.Name || method.ReturnType != endMethod.ReturnType || target != owner)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "The IAsyncResult object supplied to End{0} was not returned from the corresponding Begin{0} method on this class.", endMethod.Name));
            }
            return EndInvoke();
        }
        /// <summary>
        /// Ignores owner and goes straight to the unchecked form.
        /// </summary>
        public object EndInvoke(object owner)
        {
            return EndInvoke();
        }
        /// <summary>
        /// Blocks until Execute has signalled, then closes the handle. A failed call does not throw
        /// here: the caught exception object is returned in place of the result, so callers must
        /// test the returned value for Exception. A second call throws InvalidOperationException
        /// before waiting. If Dispose ran first the handle is null, so nothing waits and the fields
        /// are read as they stand.
        /// </summary>
        public object EndInvoke()
        {
            if (Interlocked.Exchange(ref ended, 1) != 0)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "End{0} can only be called once for each asynchronous operation.", methodName));
            }
            if (waitHandle != null)
            {
                waitHandle.WaitOne();
                waitHandle.Close();
            }
            if (error != null)
            {
                return error;
            }
            return result;
        }
        /// <summary>
        /// Closing only when not yet disposed makes a second Dispose do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing && !IsDisposed)
            {
                waitHandle.Close();
                waitHandle = null;
            }
        }
        /// <summary>
        /// Reflection wraps the callee's exception in TargetInvocationException, so the inner
        /// exception is stored to give EndInvoke the real error. The finally block keeps a fixed
        /// order: mark completed, release waiters, then run the callback. That order lets a
        /// callback call EndInvoke without blocking. An exception thrown by the callback is not
        /// caught here.
        /// </summary>
        private void Execute()
        {
            try
            {
                try
                {
                    result = method.Invoke(target, parameters);
                }
                catch (Exception ex)
                {
                    if (ex is TargetInvocationException && ex.InnerException != null)
                    {
                        error = ex.InnerException;
                    }
                    else
                    {
                        error = ex;
                    }
                }
            }
            finally
            {
                Interlocked.Exchange(ref completed, 1);
                waitHandle.Set();
                if (callback != null)
                {
                    callback(this);
                }
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Small pool of dedicated background threads. A worker is idle while its work field is
        /// null, and Run reuses the first idle worker or starts a new thread. A worker that gets no
        /// work for 30 seconds removes itself and ends. All list and work changes happen under
        /// syncRoot.
        /// </summary>
        private static class ThreadRunner
        {
            private class RunnerWorker : IDisposable
            {
                public readonly Thread thread;
                /// <summary>
                /// Null means idle. Run sets it, and WorkerLoop clears it after the job returns,
                /// both under syncRoot.
                /// </summary>
                public ThreadStart work;
                /// <summary>
                /// Manual-reset event the worker sleeps on. Run sets it, and WorkerLoop resets it
                /// after each job.
                /// </summary>
                public readonly ManualResetEvent signal;
                public RunnerWorker()
                {
                    // A background thread, so an idle pool does not keep the process alive.
                    thread = new Thread(new ThreadStart(WorkerLoop));
                    signal = new ManualResetEvent(false);
                    thread.IsBackground = true;
                    thread.Name = "Asynchronous method runner";
                }
                public void Dispose()
                {
                    if (signal != null)
                    {
                        signal.Close();
                    }
                    GC.SuppressFinalize(this);
                }
            }
            private static readonly object syncRoot = new object();
            private static readonly List<RunnerWorker> workers = new List<RunnerWorker>();
            /// <summary>
            /// Holds syncRoot for the whole hand-off. A new worker is added to the list and its
            /// work assigned while the lock is held. Its WorkerLoop looks itself up under the same
            /// lock, so that lookup waits until the worker is listed and has work. Returns the
            /// thread that will run the job.
            /// </summary>
            public static Thread Run(ThreadStart work)
            {
                RunnerWorker worker;
                Thread thread;
                lock (syncRoot)
                {
                    worker = FindIdleWorker();
                    if (worker == null)
                    {
                        worker = new RunnerWorker();
                        workers.Add(worker);
                        worker.thread.Start();
                    }
                    worker.work = work;
                    worker.signal.Set();
                    thread = worker.thread;
                }
                return thread;
            }
            /// <summary>
            /// Finds the worker whose thread is the calling thread, or returns null when the caller
            /// is not a pool worker.
            /// </summary>
            private static RunnerWorker FindWorker(Thread thread)
            {
                RunnerWorker worker;
                RunnerWorker found = null;
                int index;
                lock (syncRoot)
                {
                    for (index = 0; index < workers.Count; index++)
                    {
                        worker = workers[index];
                        if (worker.thread == Thread.CurrentThread)
                        {
                            found = worker;
                            break;
                        }
                    }
                }
                return found;
            }
            /// <summary>
            /// Returns the first worker with no assigned work, or null when all are busy, in which
            /// case Run creates one. Monitor locks are re-entrant, so taking syncRoot again while
            /// Run holds it does not block.
            /// </summary>
            private static RunnerWorker FindIdleWorker()
            {
                RunnerWorker worker;
                RunnerWorker found = null;
                int index;
                lock (syncRoot)
                {
                    for (index = 0; index < workers.Count; index++)
                    {
                        worker = workers[index];
                        if (worker.work == null)
                        {
                            found = worker;
                            break;
                        }
                    }
                }
                return found;
            }
            /// <summary>
            /// Each pass waits up to 30 000 ms for the signal. Checking work under the lock, rather
            /// than trusting the wait result, covers the race with Run. If Run assigns work just
            /// after a timeout, the worker still sees it and runs it. If no work is there, the
            /// worker leaves the list under that lock, so Run cannot pick it afterwards. After a
            /// job, work is cleared and the signal reset together, making the worker idle again.
            /// </summary>
            private static void WorkerLoop()
            {
                RunnerWorker worker = FindWorker(Thread.CurrentThread);
                if (worker == null)
                {
                    return;
                }
                ThreadStart work;
                while (true)
                {
                    worker.signal.WaitOne(30000, false);
                    lock (syncRoot)
                    {
                        work = worker.work;
                        if (work == null)
                        {
                            worker.signal.Close();
                            workers.Remove(worker);
                            break;
                        }
                    }
                    work();
                    lock (syncRoot)
                    {
                        worker.work = null;
                        worker.signal.Reset();
                    }
                }
            }
        }
    }
}
namespace Common
{
    /// <summary>
    /// String helpers that throw ArgumentNullException for a null input before delegating to the
    /// framework method or parsing.
    /// </summary>
    internal static class StringHelpers
    {
        public static int LastIndexOfAnyChar(string str, params char[] chars)
        {
            if (str == null)
            {
                throw new ArgumentNullException("str", "String cannot be null.");
            }
            return str.LastIndexOfAny(chars);
        }
        public static int IndexOfAnyChar(string str, params char[] chars)
        {
            if (str == null)
            {
                throw new ArgumentNullException("str", "String cannot be null.");
            }
            return str.IndexOfAny(chars);
        }
        public static bool ContainsText(string str, string value)
        {
            if (str == null)
            {
                throw new ArgumentNullException("str", "String cannot be null.");
            }
            return str.Contains(value);
        }
        public static string ReplaceText(string str, string oldValue, string newValue)
        {
            if (str == null)
            {
                throw new ArgumentNullException("str", "String cannot be null.");
            }
            return str.Replace(oldValue, newValue);
        }
        /// <summary>
        /// Parses two-digit hex pairs separated by one character each. For example, "0A 1B 2C" has
        /// length 8, giving 8/3+1 = 3 bytes read at positions 0, 3 and 6. The input must end with a
        /// pair, and the separator characters are never inspected. A non-hex digit makes
        /// Convert.ToByte throw FormatException.
        /// </summary>
        public static byte[] ParseSpacedHex(string data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data", "String cannot be null.");
            }
            if (data.Length == 0)
            {
                return new byte[0];
            }
            byte[] bytes = new byte[data.Length / 3 + 1];
            int index = 0;
            int position = 0;
            while (index < bytes.Length)
            {
                bytes[index] = Convert.ToByte(data.Substring(position, 2), 16);
                index++;
                position += 3;
            }
            return bytes;
        }
        /// <summary>
        /// Parses unseparated pairs, two characters per byte, so "0A1B" gives two bytes. With an
        /// odd length the last character is dropped, so "0A1" gives one byte.
        /// </summary>
        public static byte[] ParseHex(string data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data", "String cannot be null.");
            }
            if (data.Length == 0)
            {
                return new byte[0];
            }
            byte[] bytes = new byte[data.Length / 2];
            int index = 0;
            int position = 0;
            while (index < bytes.Length)
            {
                bytes[index] = Convert.ToByte(data.Substring(position, 2), 16);
                index++;
                position += 2;
            }
            return bytes;
        }
    }
    internal static class TaskHelpers
    {
        /// <summary>
        /// Re-types a Task&lt;TInnerResult&gt; as Task&lt;TResult&gt; without blocking. A
        /// continuation copies the inner task's outcome into a new TaskCompletionSource whose task
        /// is returned at once. Results and cancellation carry over, but a fault carries only the
        /// first inner exception, unwrapped from the AggregateException.
        /// </summary>
        public static Task<TResult> ContinueAs<TResult, TInnerResult>(Task<TInnerResult> task) where TInnerResult : TResult
        {
            Action<Task<TInnerResult>> continuation;
            TaskContinuation<TResult, TInnerResult> state = new TaskContinuation<TResult, TInnerResult>();
            state.innerTask = task;
            state.completionSource = new TaskCompletionSource<TResult>();
            continuation = new Action<Task<TInnerResult>>(state.OnInnerCompleted);
            state.innerTask.ContinueWith(continuation);
            return state.completionSource.Task;
        }
        private sealed class TaskContinuation<TResult, TInnerResult> where TInnerResult : TResult
        {
            public TaskCompletionSource<TResult> completionSource;
            public Task<TInnerResult> innerTask;
            /// <summary>
            /// ContinueWith runs this only after the inner task has ended, and reading
            /// innerTask.Result here does not block because the task is already complete.
            /// </summary>
            public void OnInnerCompleted(Task<TInnerResult> task)
            {
                switch (task.Status)
                {
                    case TaskStatus.Canceled:
                        completionSource.SetCanceled();
                        return;
                    case TaskStatus.RanToCompletion:
                        completionSource.SetResult(innerTask.Result);
                        return;
                    case TaskStatus.Faulted:
                        completionSource.SetException(task.Exception.InnerException);
                        return;
                    default:
                        throw new InvalidOperationException("Unexpected task status.");
                }
            }
        }
    }
}
namespace RemoteTransfer
{
    /// <summary>
    /// Per-transfer data that ScpProtocol passes through its calls to scp.pc, together with a
    /// caller-supplied state object.
    /// </summary>
    internal class TransferContext
    {
        private Callbacks.SessionState sessionState;
        private bool isPending;
        private readonly object state;
        private int id;
        private static int lastId;
        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
        public bool IsPending
        {
            get
            {
                return isPending;
            }
            set
            {
                isPending = value;
            }
        }
        public object State
        {
            get
            {
                return state;
            }
        }
        public Callbacks.SessionState SessionState
        {
            get
            {
                return sessionState;
            }
            set
            {
                sessionState = value;
            }
        }
        public TransferContext(object state)
        {
            // Ids come from a process-wide counter incremented atomically, so contexts created on
            // different threads get distinct ids starting at 1. The Id setter can still overwrite
            // one later.
            id = Interlocked.Increment(ref lastId);
            this.state = state;
        }
    }
    /// <summary>
    /// Wraps an SSH channel and caps throughput per direction. Times are kept as milliseconds
    /// multiplied by 4294967295, so per-block intervals keep a fractional part. WaitForSlot sleeps
    /// until the next scheduled time, one block moves, and UpdateSchedule pushes the schedule
    /// forward in proportion to the bytes moved. A limit of zero skips all of this.
    /// </summary>
    internal class ThrottledChannel
    {
        private enum ThrottleDirection : int
        {
            Receive = 0,
            Send = 1,
        }
        /// <summary>
        /// These sizes bound each piece while a direction is limited, and the maximum is also
        /// stored as the block size when it is unlimited.
        /// </summary>
        private const int MaxReceiveBlockSize = 65536;
        private const int MaxSendBlockSize = 65536;
        private const int MinBlockSize = 512;
        private readonly SshChannel channel;
        private int receiveRateLimit;
        private int sendRateLimit;
        /// <summary>
        /// Scaled time that one full block is allowed to take. Zero means unlimited.
        /// </summary>
        private long receiveInterval;
        private long sendInterval;
        /// <summary>
        /// Scaled TickCount at which the next block may start. Zero means no waiting.
        /// </summary>
        private long nextReceiveTime;
        private long nextSendTime;
        private int receiveBlockSize;
        private int sendBlockSize;
        /// <summary>
        /// Set once the channel returns 0 bytes. From then on Receive returns 0 without touching
        /// the channel.
        /// </summary>
        private bool receiveClosed;
        public SshChannel Channel
        {
            get
            {
                return channel;
            }
        }
        public int ReceiveRateLimit
        {
            get
            {
                return receiveRateLimit;
            }
            set
            {
                SetRateLimit(value, ThrottleDirection.Receive);
            }
        }
        public int SendRateLimit
        {
            get
            {
                return sendRateLimit;
            }
            set
            {
                SetRateLimit(value, ThrottleDirection.Send);
            }
        }
        /// <summary>
        /// Picks about a quarter second of traffic, rounded up to a power of two between minSize
        /// and maxSize. At 102 400 bytes per second the quarter is 25 600, and doubling from 512
        /// stops at 32 768. At 1 024 bytes per second the quarter is 256, so 512 is used. Rates
        /// above int.MaxValue go straight to maxSize.
        /// </summary>
        private int GetBlockSize(long bytesPerSecond, int minSize, int maxSize)
        {
            if (bytesPerSecond > 2147483647L)
            {
                return maxSize;
            }
            bytesPerSecond /= 4L;
            for (int size = minSize; size < maxSize; size *= 2)
            {
                if (size >= bytesPerSecond)
                {
                    return size;
                }
            }
            return maxSize;
        }
        /// <summary>
        /// The limit counts units of 1024 bytes per second, and negative values are rejected. At
        /// value 100 the rate is 102 400 bytes per second and the block is 32 768 bytes. The
        /// interval is then 1000 * 32768 / 102400 = 320 ms, stored multiplied by 4294967295. The
        /// schedule starts at the current tick, so the first block waits for nothing.
        /// </summary>
        private void SetRateLimit(int value, ThrottleDirection direction)
        {
            if (value < 0)
            {
                throw ArgumentChecks.lm("value", value, "Argument is out of range of valid values.");
            }
            long bytesPerSecond;
            // Zero and int.MaxValue both turn the limit off: the schedule is cleared and the
            // largest block size is used.
            if (value == 0 || value == int.MaxValue)
            {
                switch (direction)
                {
                    default:
                        return;
                    case ThrottleDirection.Receive:
                        receiveRateLimit = 0;
                        nextReceiveTime = 0L;
                        receiveInterval = 0L;
                        receiveBlockSize = MaxReceiveBlockSize;
                        return;
                    case ThrottleDirection.Send:
                        sendRateLimit = 0;
                        nextSendTime = 0L;
                        sendInterval = 0L;
                        sendBlockSize = MaxSendBlockSize;
                        return;
                }
            }
            switch (direction)
            {
                default:
                    return;
                case ThrottleDirection.Receive:
                    receiveRateLimit = value;
                    bytesPerSecond = (long)value * 1024L;
                    receiveBlockSize = GetBlockSize(bytesPerSecond, MinBlockSize, MaxReceiveBlockSize);
                    // The largest product, 1000 * 65536 * 4294967295, is about 2.8e17, well within
                    // long range.
                    receiveInterval = ((long)1000 * receiveBlockSize * 4294967295L) / bytesPerSecond;
                    nextReceiveTime = Environment.TickCount * 4294967295L;
                    return;
                case ThrottleDirection.Send:
                    sendRateLimit = value;
                    bytesPerSecond = (long)value * 1024L;
                    sendBlockSize = GetBlockSize(bytesPerSecond, MinBlockSize, MaxSendBlockSize);
                    sendInterval = ((long)1000 * sendBlockSize * 4294967295L) / bytesPerSecond;
                    nextSendTime = Environment.TickCount * 4294967295L;
                    return;
            }
        }
        /// <summary>
        /// Returns the scaled time at which the slot opened, or 0 for an unlimited direction. It
        /// sleeps whole milliseconds one short of the remaining time, then rechecks, so it wakes
        /// early rather than oversleeping. With under 2 ms left the sleep is 0, which only yields
        /// the thread.
        /// </summary>
        private long WaitForSlot(ThrottleDirection direction)
        {
            long nextTime, now, remaining;
            int sleepTime;
            switch (direction)
            {
                case ThrottleDirection.Receive:
                    nextTime = nextReceiveTime;
                    break;
                case ThrottleDirection.Send:
                    nextTime = nextSendTime;
                    break;
                default:
                    return 0L;
            }
            if (nextTime == 0L)
            {
                return 0L;
            }
            while (true)
            {
                now = Environment.TickCount * 4294967295L;
                remaining = nextTime - now;
                if (remaining <= 0L)
                {
                    return now;
                }
                sleepTime = Math.Max((int)(remaining / 4294967295L) - 1, 0);
                Thread.Sleep(sleepTime);
            }
        }
        /// <summary>
        /// Advances the schedule by the interval scaled to the bytes moved. For example, 8 192
        /// bytes of a 32 768-byte block at a 320 ms interval adds 80 ms. Adding to the previous
        /// scheduled time rather than to now keeps the average rate when a wait overshoots. If the
        /// slot started more than 500 ms after the advanced schedule, for example after the caller
        /// sat idle, the schedule restarts from startTime. That keeps the backlog from being spent
        /// as a burst.
        /// </summary>
        private void UpdateSchedule(ThrottleDirection direction, long startTime, int transferred, int blockSize)
        {
            long nextTime, interval, delay;
            switch (direction)
            {
                default:
                    return;
                case ThrottleDirection.Receive:
                    nextTime = nextReceiveTime;
                    interval = receiveInterval;
                    break;
                case ThrottleDirection.Send:
                    nextTime = nextSendTime;
                    interval = sendInterval;
                    break;
            }
            if (interval == 0L)
            {
                return;
            }
            interval = (interval * transferred) / blockSize;
            nextTime += interval;
            delay = (startTime - nextTime) / 4294967295L;
            if (delay > 500L)
            {
                nextTime = startTime + interval;
            }
            switch (direction)
            {
                default:
                    return;
                case ThrottleDirection.Receive:
                    nextReceiveTime = nextTime;
                    return;
                case ThrottleDirection.Send:
                    nextSendTime = nextTime;
                    return;
            }
        }
        public ThrottledChannel(SshChannel inner)
        {
            channel = inner;
        }
        /// <summary>
        /// Unlimited, this makes one channel read and returns whatever it gives. Limited, it reads
        /// block-sized pieces, waiting for each slot, and stops once channel.Available reports
        /// nothing buffered. It therefore returns what has arrived instead of blocking to fill
        /// count. A 0-byte read marks the direction closed and ends the loop with the bytes
        /// gathered so far.
        /// </summary>
        public int Receive(byte[] buffer, int offset, int count)
        {
            if (receiveClosed || count == 0)
            {
                return 0;
            }
            int received;
            if (receiveRateLimit == 0)
            {
                received = channel.Receive(buffer, offset, count);
                if (received == 0)
                {
                    receiveClosed = true;
                }
                return received;
            }
            int total = 0;
            while (count > 0)
            {
                long startTime = WaitForSlot(ThrottleDirection.Receive);
                int blockSize = Math.Min(count, receiveBlockSize);
                int read = channel.Receive(buffer, offset, blockSize);
                offset += read;
                count -= read;
                total += read;
                if (read == 0)
                {
                    receiveClosed = true;
                    break;
                }
                // Passing the configured block size means a short read is charged only its share
                // of the interval.
                UpdateSchedule(ThrottleDirection.Receive, startTime, read, receiveBlockSize);
                if (channel.Available == 0)
                {
                    break;
                }
            }
            return total;
        }
        /// <summary>
        /// Unlike Receive, this keeps going until all count bytes have been passed to the channel,
        /// one block per slot while limited.
        /// </summary>
        public int Send(byte[] buffer, int offset, int count)
        {
            if (count == 0)
            {
                return 0;
            }
            if (sendRateLimit == 0)
            {
                return channel.Send(buffer, offset, count);
            }
            int total = 0;
            while (count > 0)
            {
                long startTime = WaitForSlot(ThrottleDirection.Send);
                int sent = Math.Min(count, sendBlockSize);
                sent = channel.Send(buffer, offset, sent);
                total += sent;
                offset += sent;
                count -= sent;
                UpdateSchedule(ThrottleDirection.Send, startTime, sent, sendBlockSize);
            }
            return total;
        }
        public void Close()
        {
            channel.Close();
        }
    }
    /// <summary>
    /// Speaks SCP over one SSH channel for one transfer context. Responses are parsed from a
    /// 2048-byte read-ahead buffer whose first bufferedCount bytes are pending. ReadUntil and
    /// ReceiveData both consume from the front and shift the rest down.
    /// </summary>
    internal class ScpProtocol
    {
        /// <summary>
        /// This size also caps the longest token ReadUntil can hold.
        /// </summary>
        private const int BufferSize = 2048;
        private readonly Scp scp;
        private readonly SshChannel channel;
        private TransferContext context;
        private readonly byte[] buffer;
        private int bufferedCount;
        public ScpProtocol(Scp scp, SshChannel channel, TransferContext context)
        {
            this.scp = scp;
            this.channel = channel;
            this.context = context;
            buffer = new byte[BufferSize];
        }
        /// <summary>
        /// Writes straight to the SSH channel, with no buffering and no throttling.
        /// </summary>
        private void SendData(byte[] data, int offset, int count)
        {
            channel.Send(data, offset, count);
        }
        /// <summary>
        /// Serves pending read-ahead bytes first, such as file content that arrived in the same
        /// read as a C header, and reads the channel only when none remain. Each call returns at
        /// most what is buffered, so callers loop until they have what they need. scp.Xruot is
        /// called before anything else.
        /// </summary>
        private int ReceiveData(byte[] data, int offset, int count)
        {
            scp.Xruot();
            int copied = Math.Min(bufferedCount, count);
            if (copied > 0)
            {
                Array.Copy(buffer, 0, data, offset, copied);
                bufferedCount -= copied;
                Array.Copy(buffer, copied, buffer, 0, bufferedCount);
                return copied;
            }
            copied = channel.Receive(data, offset, count);
            return copied;
        }
        /// <summary>
        /// Returns the text before the next delimiter, decoded with scp.Encoding, and removes that
        /// text and the delimiter from the buffer. After each channel read, scanning resumes at the
        /// old end so bytes are not checked twice. A token longer than the buffer raises
        /// ServerProtocolViolation, and end of stream raises ConnectionClosed. The delimiter is
        /// compared byte by byte, so it must be a single byte in the encoding.
        /// </summary>
        private string ReadUntil(char delimiter)
        {
            int start = 0;
            while (true)
            {
                int index;
                string text;
                for (index = start; index < bufferedCount; index++)
                {
                    if (buffer[index] == delimiter)
                    {
                        text = scp.Encoding.GetString(buffer, 0, index);
                        // For "0644 12 a\n" with ' ', index 4 yields "0644", and 5 bytes are
                        // dropped including the space.
                        index++;
                        bufferedCount -= index;
                        Array.Copy(buffer, index, buffer, 0, bufferedCount);
                        return text;
                    }
                }
                start = bufferedCount;
                int free = buffer.Length - bufferedCount;
                if (free == 0)
                {
                    throw new ScpException("Unparsable server response.", ScpExceptionStatus.ServerProtocolViolation);
                }
                int received = channel.Receive(buffer, bufferedCount, free);
                if (received == 0)
                {
                    throw new ScpException("The server has closed the connection.", ScpExceptionStatus.ConnectionClosed);
                }
                bufferedCount += received;
            }
        }
        /// <summary>
        /// Status codes go out as their single byte. Header commands are formatted by
        /// ScpMessage.ToBytes and end with a newline. Any other command throws
        /// InvalidOperationException before anything is sent, and scp.Xruot is called first.
        /// </summary>
        public void SendCommand(ScpMessage message)
        {
            scp.Xruot();
            byte[] data;
            switch (message.Command)
            {
                case ScpResponseType.Success:
                case ScpResponseType.Warning:
                case ScpResponseType.Fatal:
                    byte[] code = new byte[1];
                    code[0] = (byte)message.Command;
                    SendData(code, 0, 1);
                    scp.pf(LogLevel.Info, "Command", ScpMessage.DescribeCommand(message.Command));
                    return;
                case ScpResponseType.CreateFile:
                case ScpResponseType.CreateDirectory:
                case ScpResponseType.EndDirectory:
                case ScpResponseType.SetTime:
                    data = message.ToBytes(scp.Encoding);
                    SendData(data, 0, data.Length);
                    scp.pf(LogLevel.Info, "Command", message.ToString());
                    return;
                default:
                    throw new InvalidOperationException("Invalid command.");
            }
        }
        internal ScpMessage ReadResponse()
        {
            return ReadResponse(false);
        }
        /// <summary>
        /// Reads one type byte, then the rest of the line according to that type. With allowClose,
        /// end of stream returns null instead of throwing ConnectionClosed. Warning and Fatal
        /// become an ScpException carrying the server's text, so callers only receive Success,
        /// EndDirectory, CreateFile, CreateDirectory or SetTime.
        /// </summary>
        internal ScpMessage ReadResponse(bool allowClose)
        {
            byte[] data = new byte[1];
            int received = ReceiveData(data, 0, 1);
            if (received == 0)
            {
                scp.pf(LogLevel.Debug, "Info", "Connection closed.");
                if (allowClose)
                {
                    return null;
                }
                throw new ScpException("The server has closed the connection.", ScpExceptionStatus.ConnectionClosed);
            }
            ScpResponseType command = (ScpResponseType)data[0];
            string message, mode;
            long length;
            string lengthText, fileName;
            ScpMessage response;
            long modificationTime, accessTime;
            string modificationText, accessText;
            ScpMessage timeResponse;
            switch (command)
            {
                case ScpResponseType.Success:
                    scp.pf(LogLevel.Info, "Response", "{0}", ScpMessage.DescribeCommand(command));
                    return new ScpMessage(command);
                case ScpResponseType.EndDirectory:
                    ReadUntil('\n');
                    scp.pf(LogLevel.Info, "Response", "{0}", ScpMessage.DescribeCommand(command));
                    return new ScpMessage(command);
                case ScpResponseType.Warning:
                case ScpResponseType.Fatal:
                    message = ReadUntil('\n');
                    scp.pf(LogLevel.Info, "Response", "{0}{1}", ScpMessage.DescribeCommand(command), message);
                    throw new ScpException(message, ScpExceptionStatus.ProtocolError);
                // After the type byte, "0644 1234 report.txt\n" parses as mode "0644", length 1234
                // and name "report.txt". The name is read up to the newline, so it may contain
                // spaces. A non-numeric length is a protocol violation.
                case ScpResponseType.CreateFile:
                case ScpResponseType.CreateDirectory:
                    mode = ReadUntil(' ');
                    lengthText = ReadUntil(' ');
                    if (!long.TryParse(lengthText, out length))
                    {
                        throw new ScpException("Unparsable server response.", ScpExceptionStatus.ServerProtocolViolation);
                    }
                    fileName = ReadUntil('\n');
                    response = new ScpMessage(command, mode, length, fileName);
                    scp.pf(LogLevel.Info, "Response", "{0}", response);
                    return response;
                // "100 0 200 0\n" after the type byte gives modification time 100 and access time
                // 200 seconds. The two zero fields are read and discarded.
                case ScpResponseType.SetTime:
                    modificationText = ReadUntil(' ');
                    ReadUntil(' ');
                    accessText = ReadUntil(' ');
                    ReadUntil('\n');
                    if (!long.TryParse(modificationText, out modificationTime))
                    {
                        throw new ScpException("Unparsable server response.", ScpExceptionStatus.ServerProtocolViolation);
                    }
                    if (!long.TryParse(accessText, out accessTime))
                    {
                        throw new ScpException("Unparsable server response.", ScpExceptionStatus.ServerProtocolViolation);
                    }
                    timeResponse = new ScpMessage(command, modificationTime, accessTime);
                    scp.pf(LogLevel.Info, "Response", "{0}", timeResponse);
                    return timeResponse;
                default:
                    scp.pf(LogLevel.Info, "Response", "{0}", ScpMessage.DescribeCommand(command));
                    throw new InvalidOperationException("Invalid command.");
            }
        }
        /// <summary>
        /// Sends a C header with mode 0644, waits for Success, streams the source in 8 192-byte
        /// chunks, then sends the closing status byte and waits for the server's Success. A
        /// negative length means unknown size, and the source is read until it returns 0. With a
        /// known length, exactly that many bytes are sent, and a source that ends early throws
        /// OperationFailure. Returns the number of bytes sent.
        /// </summary>
        internal long Upload(string targetPath, string sourcePath, string fileName, Stream source, long length)
        {
            long transferred = 0L;
            int bufferLength = 8192;
            byte[] data = new byte[bufferLength];
            SendCommand(new ScpMessage(ScpResponseType.CreateFile, "0644", length, fileName));
            ScpMessage response = ReadResponse();
            // ReadResponse already throws for Warning and Fatal, so this rejects any other reply
            // that is not Success.
            if (response.Command != ScpResponseType.Success)
            {
                throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);
            }
            int count;
            scp.pf(LogLevel.Info, "Info", "Uploading {0} bytes of data.", length);
            scp.pc(ScpTransferState.Uploading, sourcePath, targetPath, false, 0L, 0, context);
            while (true)
            {
                count = data.Length;
                if (length >= 0L)
                {
                    // With a length of 20 000 and 16 384 already sent, the next count is min(3
                    // 616, 8 192) = 3 616. Once 20 000 bytes are sent the count is 0 and the
                    // upload finishes.
                    count = (int)Math.Min(length - transferred, (long)count);
                }
                if (count > 0)
                {
                    count = source.Read(data, 0, count);
                    if (count == 0 && length >= 0L)
                    {
                        throw new ScpException("Local file changed while uploading.", ScpExceptionStatus.OperationFailure);
                    }
                }
                if (count == 0)
                {
                    scp.pc(ScpTransferState.Uploading, sourcePath, targetPath, true, transferred, 0, context);
                    SendCommand(new ScpMessage(ScpResponseType.Success));
                    response = ReadResponse();
                    if (response.Command != ScpResponseType.Success)
                    {
                        throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);
                    }
                    return transferred;
                }
                SendData(data, 0, count);
                scp.pf(LogLevel.Verbose, "Command", "({0} bytes)", count);
                transferred += count;
                scp.pc(ScpTransferState.Uploading, sourcePath, targetPath, false, transferred, count, context);
            }
        }
        /// <summary>
        /// Copies exactly file.Length bytes into target, at most 16 384 per read, then expects the
        /// server's Success and answers with its own. Reading through ReceiveData means bytes
        /// pulled into the read-ahead buffer while parsing the header are written first. A
        /// zero-length file skips straight to the handshake, and end of stream before the full
        /// length throws ConnectionClosed.
        /// </summary>
        internal long Download(string sourcePath, string targetPath, ScpMessage file, Stream target)
        {
            long transferred = 0L;
            byte[] data = new byte[16384];
            int count = 0;
            long remaining;
            ScpMessage response;
            while (true)
            {
                remaining = file.Length - transferred;
                if (remaining == 0L)
                {
                    scp.pc(ScpTransferState.Downloading, sourcePath, targetPath, true, transferred, count, context);
                    break;
                }
                // The count passed here is the size of the previous read, which is 0 on the first
                // pass.
                scp.pc(ScpTransferState.Downloading, sourcePath, targetPath, false, transferred, count, context);
                count = (int)Math.Min(remaining, (long)data.Length);
                count = ReceiveData(data, 0, count);
                if (count == 0)
                {
                    scp.pf(LogLevel.Debug, "Info", "Connection closed.");
                    throw new ScpException("The server has closed the connection.", ScpExceptionStatus.ConnectionClosed);
                }
                scp.pf(LogLevel.Verbose, "Response", "({0} bytes)", count);
                transferred += count;
                target.Write(data, 0, count);
            }
            response = ReadResponse();
            if (response.Command != ScpResponseType.Success)
            {
                throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);
            }
            SendCommand(new ScpMessage(ScpResponseType.Success));
            return transferred;
        }
        public void Close()
        {
            channel.Close();
        }
    }
    /// <summary>
    /// One SCP protocol message. Each constructor accepts only its own command types and fills only
    /// its own fields, leaving the others at their defaults.
    /// </summary>
    internal class ScpMessage
    {
        private readonly ScpResponseType command;
        private readonly string mode;
        private readonly long length;
        private readonly string fileName;
        private readonly long modificationTime;
        private readonly long accessTime;
        private readonly string message;
        public string Message
        {
            get
            {
                return message;
            }
        }
        /// <summary>
        /// Times are Unix seconds as received in a T line, converted to a UTC DateTime.
        /// </summary>
        public DateTime ModificationTime
        {
            get
            {
                return FromUnixTime(modificationTime);
            }
        }
        public DateTime AccessTime
        {
            get
            {
                return FromUnixTime(accessTime);
            }
        }
        public ScpResponseType Command
        {
            get
            {
                return command;
            }
        }
        public string Mode
        {
            get
            {
                return mode;
            }
        }
        public long Length
        {
            get
            {
                return length;
            }
        }
        public string FileName
        {
            get
            {
                return fileName;
            }
        }
        /// <summary>
        /// Only Success and EndDirectory are accepted here, and anything else throws
        /// ArgumentException.
        /// </summary>
        public ScpMessage(ScpResponseType command)
        {
            switch (command)
            {
                case ScpResponseType.Success:
                case ScpResponseType.EndDirectory:
                    this.command = command;
                    return;
            }
            throw new ArgumentException("Expected value is ScpCommand.SetSucces or ScpCommand.FinishDirectory", "command");
        }
        public ScpMessage(ScpResponseType command, string message)
        {
            if (command != ScpResponseType.Warning && command != ScpResponseType.Fatal)
            {
                throw new System.ArgumentException("Expected value is ScpCommand.SetWarning or ScpCommand.SetFatalError", "command");
            }
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            this.command = command;
            this.message = message;
        }
        public ScpMessage(ScpResponseType command, string mode, long filelength, string filename)
        {
            if (command != ScpResponseType.CreateFile && command != ScpResponseType.CreateDirectory)
            {
                throw new System.ArgumentException("Expected value is ScpCommand.CreateFile or ScpCommand.CreateDirectory", "command");
            }
            if (mode == null)
            {
                throw new ArgumentNullException("mode");
            }
            if (filename == null)
            {
                throw new ArgumentNullException("filename");
            }
            this.command = command;
            this.mode = mode;
            length = filelength;
            fileName = filename;
        }
        public ScpMessage(ScpResponseType command, long mtime, long atime)
        {
            if (command != ScpResponseType.SetTime)
            {
                throw new System.ArgumentException("Expected value is ScpCommand.SetTime", "command");
            }
            this.command = command;
            modificationTime = mtime;
            accessTime = atime;
        }
        private static DateTime FromUnixTime(long seconds)
        {
            DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return epoch.AddSeconds(seconds);
        }
        /// <summary>
        /// The wire form is ToString plus a newline, encoded with the given encoding, for example
        /// "C0644 5 a.txt\n".
        /// </summary>
        public byte[] ToBytes(Encoding encoding)
        {
            string line = ToString() + "\n";
            return encoding.GetBytes(line);
        }
        /// <summary>
        /// Builds a label for logs. Success becomes "OK", and codes 33 to 126 appear as that
        /// character. Other codes appear as two hex digits in parentheses, so code 1 gives "(01)"
        /// and a space gives "(20)".
        /// </summary>
        public static string DescribeCommand(ScpResponseType command)
        {
            int code;
            switch (command)
            {
                case ScpResponseType.Success:
                    return "OK";
                default:
                    code = (byte)command;
                    if (code <= 32 || code >= 127)
                    {
                        return string.Format(CultureInfo.InvariantCulture, "({0:X2})", code);
                    }
                    return ((char)code).ToString();
            }
        }
        /// <summary>
        /// Gives the header text without the newline. D lines always send 0 as the size, T lines
        /// put 0 after each time, and any command without a case here gives "X".
        /// </summary>
        public override string ToString()
        {
            switch (command)
            {
                case ScpResponseType.CreateDirectory:
                    return "D" + mode + " 0 " + fileName;
                case ScpResponseType.CreateFile:
                    return "C" + mode + " " + length + " " + fileName;
                case ScpResponseType.SetTime:
                    return "T" + modificationTime + " 0 " + accessTime + " 0";
                case ScpResponseType.EndDirectory:
                    return "E";
                default:
                    return "X";
            }
        }
    }
    /// <summary>
    /// Remote traverser for '/'-separated paths rooted at "/", set in its constructor to walk the
    /// given path or mask recursively for downloading.
    /// </summary>
    internal class RemoteMaskTraverser : Common.RemoteTraverser
    {
        public RemoteMaskTraverser(string pathOrMask)
            : base(true)
        {
            Initialize(pathOrMask, TraversalMode.Recursive, TransferAction.Downloading);
        }
        protected override char[] RemoteDirectorySeparators
        {
            get
            {
                // Each call returns a new one-element array, so a caller that changes it does not
                // affect later calls.
                return new char[1] { '/' };
            }
        }
        protected override string RemoteRootPath
        {
            get
            {
                return "/";
            }
        }
    }
}
