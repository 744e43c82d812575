/*
 * Holds one buffered data operation (its type, buffer, ids, priority, timeout and cancellation
 * source) together with its outcome. Initialize sets every field and can be called again to reuse
 * the object. Complete, SetResult, SetException and SetCanceled each record an outcome only if
 * none was recorded yet, and forward it to the optional completion source. A reference count
 * updated with Interlocked, with a recorded peak, tracks holders, and a lazily created list
 * collects extra exceptions kept apart from the outcome.
 */
namespace Rebex.Net.Internal
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;

    internal class DataRequest : IDataRequest
    {
        /// <summary>
        /// Count a request has right after Initialize: one holder before any AddReference.
        /// </summary>
        public const int INITIAL_REFERENCE_COUNT = 1;
        /// <summary>
        /// Passed as timeoutInMs, -1 becomes a TimeSpan of -1 ms, the value .NET uses for an
        /// infinite wait.
        /// </summary>
        private const int INFINITE_TIMEOUT = -1;

        /// <summary>
        /// Used only as the comparand in GetExceptionList, which swaps it in only when the field
        /// already holds it, so it is never stored in _exceptions.
        /// </summary>
        private static readonly LockFreeList<Exception> EmptyExceptionList = new LockFreeList<Exception>();

        /// <summary>
        /// Null until the first AddException, so having no list means no exceptions were added.
        /// </summary>
        private LockFreeList<Exception> _exceptions;
        private int _maxReferenceCount;
        private int _referenceCount;
        /// <summary>
        /// Null until a successful outcome. Result returns it only when no exception is stored.
        /// </summary>
        private int? _result;
        private Exception _exception;

        public DataRequest(DataRequestType requestType, ArrayView<byte> buffer, int connectionId, long id, CancellationSource dataFlowCts)
            : this(requestType, buffer, new FutureSource<int>(), connectionId, id, DataRequestPriority.Normal, dataFlowCts, INFINITE_TIMEOUT)
        {
        }

        /// <summary>
        /// A null completionSource is allowed. The outcome is then kept only in this object and
        /// Future is not set.
        /// </summary>
        public DataRequest(DataRequestType requestType, ArrayView<byte> buffer, FutureSource<int> completionSource, int connectionId, long id, DataRequestPriority priority, CancellationSource dataFlowCts, int timeoutInMs = INFINITE_TIMEOUT)
        {
            Initialize(requestType, buffer, completionSource, connectionId, id, priority, dataFlowCts, timeoutInMs);
        }

        /// <summary>
        /// For derived or pooled objects. RequestType starts as None, the same value Reset
        /// restores, until Initialize runs.
        /// </summary>
        protected DataRequest()
        {
            RequestType = DataRequestType.None;
        }

        public int ConnectionId { get; private set; }

        public FutureSource<int> CompletionSource { get; private set; }

        public CancellationSource DataFlowCts { get; private set; }

        public bool IsCompleted { get; private set; }

        /// <summary>
        /// A left exception goes to OnFailed and a right int goes to OnSucceeded. Calls made after
        /// completion are ignored.
        /// </summary>
        public virtual void Complete(Either<Exception, int> outcome)
        {
            if (!IsCompleted)
            {
                outcome.Match(OnFailed, OnSucceeded);
            }
        }

        public virtual void SetException(Exception exception)
        {
            if (!IsCompleted)
            {
                _exception = exception;
                IsCompleted = true;
                if (CompletionSource != null)
                {
                    CompletionSource.SetException(exception);
                }
            }
        }

        public void SetResult(int result)
        {
            if (!IsCompleted)
            {
                _result = result;
                IsCompleted = true;
                if (CompletionSource != null)
                {
                    CompletionSource.SetResult(result);
                }
            }
        }

        /// <summary>
        /// Stores a DataRequestCanceledException so that reading Result later throws it, while the
        /// completion source is marked canceled rather than faulted.
        /// </summary>
        public virtual void SetCanceled()
        {
            if (!IsCompleted)
            {
                _exception = new DataRequestCanceledException();
                IsCompleted = true;
                if (CompletionSource != null)
                {
                    CompletionSource.SetCanceled();
                }
            }
        }

        /// <summary>
        /// A null exception throws. CompareExchange installs a new list only if none exists, so
        /// racing callers all add to the same list and any extra new list is dropped.
        /// </summary>
        public virtual void AddException(Exception exception)
        {
            if (exception == null)
            {
                throw new ArgumentNullException("exception");
            }
            Interlocked.CompareExchange(ref _exceptions, new LockFreeList<Exception>(), null);
            _exceptions.Add(exception);
        }

        /// <summary>
        /// True once any list was installed, that is, from the first AddException on.
        /// </summary>
        public virtual bool HasExceptions()
        {
            LockFreeList<Exception> exceptions = GetExceptionList();
            return exceptions != null;
        }

        /// <summary>
        /// Yields the default value when no exception was added.
        /// </summary>
        public virtual Optional<Exception> FirstException
        {
            get
            {
                return Exceptions.FirstOrDefault();
            }
        }

        /// <summary>
        /// A negative count lowers the total and never raises the peak.
        /// </summary>
        public int AddReferences(int count)
        {
            int referenceCount = Interlocked.Add(ref _referenceCount, count);
            UpdateMaxReferenceCount(referenceCount);
            return referenceCount;
        }

        /// <summary>
        /// Only decrements. The peak is left as it is, and reaching zero triggers nothing here.
        /// </summary>
        public int RemoveReference()
        {
            int referenceCount = Interlocked.Decrement(ref _referenceCount);
            return referenceCount;
        }

        public TimeSpan Timeout { get; private set; }

        public IEnumerable<Exception> Exceptions
        {
            get
            {
                LockFreeList<Exception> exceptions = GetExceptionList();
                if (exceptions == null)
                {
                    return Enumerable.Empty<Exception>();
                }
                return exceptions.ToEnumerable();
            }
        }

        /// <summary>
        /// CompareExchange with -1 as both value and comparand acts as an atomic read. It writes
        /// only if the field already holds -1, which leaves the field unchanged.
        /// </summary>
        public int MaxReferenceCount
        {
            get
            {
                return Interlocked.CompareExchange(ref _maxReferenceCount, -1, -1);
            }
        }

        public DataRequestType RequestType { get; private set; }

        public DataRequestPriority Priority { get; private set; }

        public long Id { get; private set; }

        public virtual Future<int> Future { get; private set; }

        public ArrayView<byte> Buffer { get; private set; }

        public bool HasValidBuffer
        {
            get
            {
                return Buffer.IsValid;
            }
        }

        public int ReferenceCount
        {
            get
            {
                return Interlocked.CompareExchange(ref _referenceCount, -1, -1);
            }
        }

        /// <summary>
        /// Throws the stored exception, including the cancellation one, before any result is
        /// returned. Null means no successful outcome yet.
        /// </summary>
        public int? Result
        {
            get
            {
                if (_exception != null)
                {
                    ExceptionHelper.Rethrow(_exception);
                }
                return _result;
            }
        }

        public int AddReference()
        {
            int referenceCount = Interlocked.Increment(ref _referenceCount);
            UpdateMaxReferenceCount(referenceCount);
            return referenceCount;
        }

        public override string ToString()
        {
            string format = "DataRequest - Id: {0}, Type: {1}, ConnectionId: {2}, Task.IsCompleted: {3}";
            object[] args = new object[4];
            args[0] = Id;
            args[1] = EnumUtil.ToString(RequestType);
            args[2] = ConnectionId;
            args[3] = IsCompleted;
            return StringUtil.Format(format, args);
        }

        public void Close()
        {
            OnClose();
        }

        public void Reset()
        {
            RequestType = DataRequestType.None;
            OnReset();
        }

        /// <summary>
        /// Throws before assigning if dataFlowCts is null or timeoutInMs is below -1; 0 and any
        /// positive value are allowed. It sets the count and peak to 1 and clears the outcome, so a
        /// reused object starts fresh.
        /// </summary>
        public void Initialize(DataRequestType requestType, ArrayView<byte> buffer, FutureSource<int> completionSource, int connectionId, long id, DataRequestPriority priority, CancellationSource dataFlowCts, int timeoutInMs)
        {
            if (dataFlowCts == null)
            {
                throw new ArgumentNullException("dataFlowCts");
            }
            if (timeoutInMs < INFINITE_TIMEOUT)
            {
                throw new ArgumentOutOfRangeException("timeoutInMs");
            }
            RequestType = requestType;
            Buffer = buffer;
            CompletionSource = completionSource;
            ConnectionId = connectionId;
            Id = id;
            Priority = priority;
            // Future is replaced only when a completion source is given.
            if (CompletionSource != null)
            {
                Future = CompletionSource.Task;
            }
            _referenceCount = INITIAL_REFERENCE_COUNT;
            _maxReferenceCount = _referenceCount;
            DataFlowCts = dataFlowCts;
            Timeout = TimeSpan.FromMilliseconds(timeoutInMs);
            IsCompleted = false;
            _result = null;
            _exception = null;
        }

        protected virtual void OnReset()
        {
        }

        protected virtual void OnClose()
        {
        }

        /// <summary>
        /// Returns the current list or null. Swapping in the sentinel only when the field already
        /// equals it makes this an atomic read that never changes the field.
        /// </summary>
        private LockFreeList<Exception> GetExceptionList()
        {
            LockFreeList<Exception> exceptions = Interlocked.CompareExchange(ref _exceptions, EmptyExceptionList, EmptyExceptionList);
            return exceptions;
        }

        /// <summary>
        /// Raises the peak without a lock, retrying until the peak is at least count. Example: with
        /// peak 3 and count 5, the CAS from 3 to 5 succeeds and the loop ends. If another thread
        /// set 6 first, the CAS returns 6, and the next pass sees 6 &gt; 5 and returns.
        /// </summary>
        private void UpdateMaxReferenceCount(int count)
        {
            int current = MaxReferenceCount;
            int observed = current;
            do
            {
                current = observed;
                // The test is strictly greater, so an equal peak still runs a CAS that writes the
                // same value.
                if (current > count)
                {
                    return;
                }
                observed = Interlocked.CompareExchange(ref _maxReferenceCount, count, current);
            }
            while (current != observed);
        }

        /// <summary>
        /// Same steps as SetException, reached through Complete after its IsCompleted check.
        /// </summary>
        private void OnFailed(Exception exception)
        {
            _exception = exception;
            IsCompleted = true;
            if (CompletionSource != null)
            {
                CompletionSource.SetException(exception);
            }
        }

        private void OnSucceeded(int result)
        {
            _result = result;
            IsCompleted = true;
            if (CompletionSource != null)
            {
                CompletionSource.SetResult(result);
            }
        }
    }
}
