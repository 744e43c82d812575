/*
 * Wraps an IDataRequest with the connection id, protocol name, logger and trace flag it travels
 * with, and tracks how many receivers still hold it. Construct fills these in for both new and
 * pooled objects and picks a receiver task: a shared single-receiver task that releases at once,
 * or a per-object counting task. Retain and Release forward to that task. When the final release
 * happens, OnReleased resets the inner request and, if pooling is on and a pool was given, returns
 * this object to the pool.
 */
namespace Rebex.Net.Internal
{
    using System;
    using System.Threading;

    internal class BCGDataRequest : IBCGDataRequest
    {
        private const int SINGLE_RECEIVER = 1;

        /// <summary>
        /// Pool this object goes back to after its final release. It is null when built through the
        /// public constructors or Create, so such objects are never pooled.
        /// </summary>
        private ObjectPool<BCGDataRequest> _pool;
        /// <summary>
        /// Created lazily by OperationVariables. Construct clears it so a reused object starts
        /// without the previous operation's variables.
        /// </summary>
        private SynchronousDictionary<object, object> operationVariables_;
        /// <summary>
        /// Null until the first Construct. It is kept across pooled reuse, so a counting task
        /// created once is reused later.
        /// </summary>
        private IReceiverTask _task;
        private Logger _log;

        /// <summary>
        /// Passes zero receivers and no pool, so the shared single-receiver task is chosen and the
        /// object is never pooled.
        /// </summary>
        protected BCGDataRequest(int connectionId, string networkProtocol, IDataRequest request, bool traceDataFlow, Logger log)
        {
            Construct(connectionId, networkProtocol, request, traceDataFlow, log, 0, null);
        }

        public BCGDataRequest(int connectionId, string networkProtocol, IDataRequest request, bool traceDataFlow)
            : this(connectionId, networkProtocol, request, traceDataFlow, Logging.DefaultLog)
        {
        }

        /// <summary>
        /// Only CreateForPool uses this constructor. The object has no task or request until
        /// Construct runs, so calling Retain or Release before then dereferences a null task.
        /// </summary>
        private BCGDataRequest()
        {
            Reset();
        }

        public int ConnectionId { get; private set; }

        public string NetworkProtocol { get; private set; }

        public Logger Log
        {
            get
            {
                return _log;
            }
            private set
            {
                _log = value;
            }
        }

        public IDataRequest Request { get; private set; }

        public bool TraceDataFlow { get; private set; }

        public SynchronousDictionary<object, object> OperationVariables
        {
            get
            {
                // Two threads may both see null and each build a dictionary. CompareExchange
                // stores only the first one, and both return the stored field, so all callers
                // share one instance.
                if (operationVariables_ == null)
                {
                    var new_variables = new SynchronousDictionary<object, object>();
                    Interlocked.CompareExchange(ref operationVariables_, new_variables, null);
                }
                return operationVariables_;
            }
        }

        public void Reset()
        {
        }

        /// <summary>
        /// All checks run before any assignment, so a failed call leaves the earlier values in
        /// place. numberOfReceivers is passed to the task's Initialize as its starting count.
        /// </summary>
        public void Construct(int connectionId, string networkProtocol, IDataRequest request, bool traceDataFlow, Logger log, int numberOfReceivers, ObjectPool<BCGDataRequest> pool)
        {
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
            if (string.IsNullOrEmpty(networkProtocol))
            {
                throw new ArgumentException("networkProtocol");
            }
            if (log == null)
            {
                throw new ArgumentNullException("log");
            }
            ConnectionId = connectionId;
            NetworkProtocol = networkProtocol;
            Log = log;
            Request = request;
            TraceDataFlow = traceDataFlow;
            _pool = pool;
            operationVariables_ = null;

            // && binds tighter than ||. A counting task is made when more than one receiver is
            // asked for and no task exists yet, or when the current task is the shared
            // single-receiver one. An existing counting task is kept and re-initialized, even if
            // numberOfReceivers is now 1.
            if (numberOfReceivers > 1 && _task == null || object.ReferenceEquals(_task, SingleReceiverTask.Instance))
            {
                _task = new MultipleReceiverTask(this);
            }

            // Any other case, such as a first Construct with 0 or 1 receivers, falls back to the
            // shared single-receiver task.
            _task = _task ?? SingleReceiverTask.Instance;
            _task.Initialize(numberOfReceivers);
        }

        /// <summary>
        /// Returns whatever count the task reports. The single-receiver task returns 0 and releases
        /// at once.
        /// </summary>
        public int Release()
        {
            return _task.Release(this);
        }

        public int Retain()
        {
            return _task.Retain(this);
        }

        public bool IsEmpty
        {
            get
            {
                return false;
            }
        }

        public override string ToString()
        {
            string format = "ConnectionId: {0}, NetworkProtocol: {1}, Request: {2}, DataFlowHistory: {3}";
            object[] args = new object[4];
            args[0] = ConnectionId;
            args[1] = NetworkProtocol;
            args[2] = Request;
            args[3] = TraceDataFlow;
            return StringUtil.Format(format, args);
        }

        public static IBCGDataRequest Create(int connectionId, string networkProtocol, Logger log, IDataRequest request)
        {
            return Create(connectionId, networkProtocol, log, false, request);
        }

        public static IBCGDataRequest Create(int connectionId, string networkProtocol, Logger log, bool traceDataFlow, IDataRequest request)
        {
            return new BCGDataRequest(connectionId, networkProtocol, request, traceDataFlow, log);
        }

        /// <summary>
        /// The inner request is reset even when this object is not pooled. The pool is read into a
        /// local before Reset and Return run.
        /// </summary>
        protected virtual void OnReleased()
        {
            Request.Reset();
            ObjectPool<BCGDataRequest> pool = _pool;
            if (ObjectPoolSettings.IsEnabled && pool != null)
            {
                Reset();
                pool.Return(this);
            }
        }

        public static BCGDataRequest CreateForPool()
        {
            return new BCGDataRequest();
        }

        /// <summary>
        /// Stateless task shared by every single-receiver request, so it keeps no per-request data.
        /// Retain counts nothing and returns 1, and the first Release triggers the release and
        /// returns 0.
        /// </summary>
        private class SingleReceiverTask : IReceiverTask
        {
            private static readonly SingleReceiverTask instance = new SingleReceiverTask();

            public int Retain(BCGDataRequest request)
            {
                return 1;
            }

            public int Release(BCGDataRequest request)
            {
                request.OnReleased();
                return 0;
            }

            public int Initialize(int numberOfReceivers)
            {
                return numberOfReceivers;
            }

            public static SingleReceiverTask Instance { get { return instance; } }
        }

        /// <summary>
        /// Per-object task built on ReferenceCounter with a starting count of 0. Initialize resets
        /// the counter to the receiver count, and OnZero hands the release back to the owning
        /// request.
        /// </summary>
        private class MultipleReceiverTask : ReferenceCounter, IReceiverTask
        {
            private readonly BCGDataRequest parent_;

            public MultipleReceiverTask(BCGDataRequest parent)
                : base(0)
            {
                this.parent_ = parent;
            }

            protected override void OnZero()
            {
                parent_.OnReleased();
            }

            public virtual int Retain(BCGDataRequest request)
            {
                return base.Increment();
            }

            public virtual int Release(BCGDataRequest request)
            {
                return base.Decrement();
            }

            int IReceiverTask.Initialize(int numberOfReceivers)
            {
                return base.Reset(numberOfReceivers);
            }
        }

        private interface IReceiverTask
        {
            int Retain(BCGDataRequest request);
            int Release(BCGDataRequest request);
            int Initialize(int numberOfReceivers);
        }
    }
}
