namespace Rebex.Net.Internal
{
    using System;

    internal class EmptyBCGDataRequest : IBCGDataRequest
    {
        private const int DEFAULT_CONNECTION_ID = -1;
        private const string DEFAULT_NETWORK_PROTOCOL = "none";

        private Logger _log;

        private EmptyBCGDataRequest()
            : this(DataRequestType.None)
        {
        }

        /// <summary>
        /// Each instance gets its own completion source and cancellation source. The inner request
        /// has an empty buffer, ids of -1, normal priority and an infinite timeout.
        /// </summary>
        private EmptyBCGDataRequest(DataRequestType type)
        {
            ConnectionId = DEFAULT_CONNECTION_ID;
            NetworkProtocol = DEFAULT_NETWORK_PROTOCOL;
            Log = Logging.DefaultLog;
            FutureSource<int> completionSource = new FutureSource<int>();
            Request = new DataRequest(type, ArrayView<byte>.Empty, completionSource, -1, -1L, DataRequestPriority.Normal, new CancellationSource(), -1);
            TraceDataFlow = false;
        }

        public static EmptyBCGDataRequest Default { get { return defaultInstance; } }
        public static EmptyBCGDataRequest Empty { get { return emptyInstance; } }
        public static EmptyBCGDataRequest Bomb { get { return bombInstance; } }

        public string GetDefaultNetworkProtocol()
        {
            return DEFAULT_NETWORK_PROTOCOL;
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

        /// <summary>
        /// Always throws, so check HasOperationVariables, which is false, before reading this.
        /// </summary>
        public SynchronousDictionary<object, object> OperationVariables
        {
            get
            {
                throw new InvalidOperationException();
            }
        }

        public bool HasOperationVariables
        {
            get
            {
                return false;
            }
        }

        public void Reset()
        {
        }

        /// <summary>
        /// Ignores every argument, so the shared instances never change.
        /// </summary>
        public void Construct(int connectionId, string networkProtocol, IDataRequest request, bool traceDataFlow, Logger log, int numberOfReceivers, ObjectPool<BCGDataRequest> pool)
        {
        }

        /// <summary>
        /// Retain and Release both return 0 without counting, so releasing never resets or pools
        /// anything.
        /// </summary>
        public int Retain()
        {
            return 0;
        }

        public int Release()
        {
            return 0;
        }

        public bool IsEmpty
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// These initializers run in textual order when the type is initialized, and the Default,
        /// Empty and Bomb properties above simply return them.
        /// </summary>
        private static readonly EmptyBCGDataRequest defaultInstance = new EmptyBCGDataRequest();
        private static readonly EmptyBCGDataRequest emptyInstance = new EmptyBCGDataRequest(DataRequestType.Empty);
        private static readonly EmptyBCGDataRequest bombInstance = new EmptyBCGDataRequest(DataRequestType.Bomb);
    }
}
