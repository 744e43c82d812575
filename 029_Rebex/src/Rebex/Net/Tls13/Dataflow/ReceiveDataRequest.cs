/*
 * Represents one receive request in the TLS 1.3 data flow and, once filled, the channel message
 * that reports what arrived. Reinit prepares it, either from the public constructor (with a null
 * pool) or on an instance from CreateUnitializedInstance. It takes the decryptor and read-record
 * counter from the optional key schedule and resets the per-request lists. Record deserialization
 * appends results through AddDeserializeRecordResult. The properties then work out from that list
 * whether only fragments arrived, whether any bytes arrived, which content type and application
 * data to report, and whether a fragment is still pending.
 */
using Rebex.Net.DataFlow;
using Rebex.Net.Tls13.Utils;
using Rebex.Tasks;
using Rebex.Utils;
using Rebex.Utils.Functional;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.RecordProtocol;

namespace Rebex.Net.Tls13.DataFlow
{
    internal class ReceiveDataRequest : DataRequest, IChannelDataReceivedMessage
    {
        /// <summary>
        /// Initial capacity of both per-request lists, so up to 8 results fit before either list
        /// has to grow.
        /// </summary>
        private const int DEFAULT_CAPACITY_DESERIALIZER_RESULT = 8;

        private List<Net.Tls13.RecordProtocol.Processors.DeserializeRecordResult> _recordDeserializerResults;

        /// <summary>
        /// Fragment state carried over from the preceding request; HasUnprocessedRecordFragment
        /// reports it while this request has no results of its own.
        /// </summary>
        private bool _previousRequestHasFragment;

        /// <summary>
        /// Pool given to the latest Reinit call; null when the instance was built through the
        /// public constructor.
        /// </summary>
        private Rebex.Utils.Pool<ReceiveDataRequest> _receiveRequestPool;

        private List<HandshakeTransitionResult> _handshakeTransitionResults;

        public ReceiveDataRequest(ArrayView<byte> requestBuffer, int connectionId, long requestId, Optional<KeyScheduleResultBase> dataKeySchedule,
            PreventInliningTaskCompletionSource<int> tcs, CancellationToken cancellationToken, CancellationTokenSource dataFlowCts, int timeOutInMs, bool previousRequestHasFragment)
            : base(DataRequestType.Receive, requestBuffer, tcs, connectionId, requestId, cancellationToken, dataFlowCts, timeOutInMs)
        {
            Reinit(requestBuffer, connectionId, requestId, dataKeySchedule, tcs, cancellationToken, dataFlowCts, timeOutInMs, previousRequestHasFragment, null);
        }

        /// <summary>
        /// Leaves every field unset; Reinit must run before any list-based member is used, or those
        /// members throw on the null list.
        /// </summary>
        protected ReceiveDataRequest()
        {
        }

        public Optional<TlsAeadDecryptor> Decryptor { get; private set; }

        public IReadRecordCounter ReadRecordCounter { get; private set; }

        /// <summary>
        /// Reset to null on each Reinit; a null or non-positive value counts as no minimum.
        /// </summary>
        public int? MinRequiredBytes { get; set; }

        public IEnumerable<Net.Tls13.RecordProtocol.Processors.DeserializeRecordResult> DeserializeRecordResults
        {
            get { return _recordDeserializerResults; }
        }

        public int DeserializeRecordResultsCount
        {
            get { return _recordDeserializerResults.Count; }
        }

        public bool HasOnlyRecordFragments
        {
            get
            {
                // An empty list yields false, so a request with no results is not treated as
                // fragment-only even though All alone would return true for it.
                return (_recordDeserializerResults.Count != 0)
                    && _recordDeserializerResults.All(result => result.Type == Net.Tls13.RecordProtocol.Processors.DeserializeResultType.Fragment);
            }
        }

        public bool WasDataReceived
        {
            get
            {
                // True when any result carries fragment-start bytes or raw record bytes; an empty
                // list gives false.
                return _recordDeserializerResults.Any(result => ((result.FragmentStart.Count > 0) || (result.RawRecord.Count > 0)));
            }
        }

        public bool CanIgnoreDecrytErrors { get; private set; }

        public void AddDeserializeRecordResult(Net.Tls13.RecordProtocol.Processors.DeserializeRecordResult deserializerResult)
        {
            _recordDeserializerResults.Add(deserializerResult);
        }

        public int GetMinRequiredBytesOrDefault(int defaultReceiveBytesCount)
        {
            // Example: with a default of 16384, a MinRequiredBytes of null, 0 or -5 returns 16384,
            // while 5 returns 5.
            return ((MinRequiredBytes == null) || (MinRequiredBytes <= 0))
                ? defaultReceiveBytesCount
                : MinRequiredBytes.Value;
        }

        public void Reinit(ArrayView<byte> requestBuffer, int connectionId, long requestId, Optional<KeyScheduleResultBase> dataKeySchedule,
            PreventInliningTaskCompletionSource<int> tcs, CancellationToken cancellationToken, CancellationTokenSource dataFlowCts, int timeOutInMs,
            bool previousRequestHasFragment, Rebex.Utils.Pool<ReceiveDataRequest> receiveRequestPool)
        {
            Reinit(DataRequestType.Receive, requestBuffer, tcs, connectionId, requestId, cancellationToken, dataFlowCts, timeOutInMs);
            // Without a key schedule the request has no decryptor, uses RecordCounter.Null and
            // never ignores decrypt errors.
            if (dataKeySchedule.IsSome)
            {
                var keySchedule = dataKeySchedule.UnsafeGetValue();
                Decryptor = keySchedule.Decryptor;
                ReadRecordCounter = keySchedule.RecordCounter;
                // Decrypt errors may be ignored only when a server reads under a Handshake or
                // HandshakeLimited key schedule; any other role or schedule type gives false.
                CanIgnoreDecrytErrors = keySchedule.EndPointRole == EndPointRole.Server
                    && (keySchedule.Type == KeyScheduleType.Handshake || keySchedule.Type == KeyScheduleType.HandshakeLimited);
            }
            else
            {
                Decryptor = Optional<TlsAeadDecryptor>.None;
                ReadRecordCounter = RecordCounter.Null;
                CanIgnoreDecrytErrors = false;
            }

            // Lists are cleared rather than recreated, so a reused instance keeps its allocated
            // capacity.
            if (_recordDeserializerResults != null)
            {
                _recordDeserializerResults.Clear();
            }
            else
            {
                _recordDeserializerResults = new List<Net.Tls13.RecordProtocol.Processors.DeserializeRecordResult>(DEFAULT_CAPACITY_DESERIALIZER_RESULT);
            }

            if (_handshakeTransitionResults != null)
            {
                _handshakeTransitionResults.Clear();
            }
            else
            {
                _handshakeTransitionResults = new List<HandshakeTransitionResult>(DEFAULT_CAPACITY_DESERIALIZER_RESULT);
            }

            // Clears any minimum left over from the previous use of this instance.
            MinRequiredBytes = null;
            _previousRequestHasFragment = previousRequestHasFragment;
            _receiveRequestPool = receiveRequestPool;
        }

        /// <summary>
        /// Drops the references to the results and transitions without releasing their buffers.
        /// </summary>
        protected override void DoDisownSystemBuffers()
        {
            _recordDeserializerResults.Clear();
            _handshakeTransitionResults.Clear();
        }

        protected override void DoReleaseSystemResources()
        {
            try
            {
                // When the array view pool feature is off nothing is released, but the finally
                // block still clears both lists.
                if (!Tls13FeatureToggles.UseArrayViewPool)
                {
                    return;
                }

                var recordDeserializerResultCount = DeserializeRecordResultsCount;
                // Fragment-only or empty requests return without releasing any buffer.
                if (HasOnlyRecordFragments || recordDeserializerResultCount == 0)
                {
                    return;
                }


                var recordDeserializerResult = DeserializeRecordResults.First();
                // The raw record is released only when there is exactly one result and it is not
                // handshake content; with two or more results, or a handshake record, nothing is
                // released.
                if (recordDeserializerResultCount != 1 || recordDeserializerResult.ContentType == ContentType.Handshake)
                {
                    return;
                }

                recordDeserializerResult.RawRecord.Release();
            }
            finally
            {
                // Runs on every path, including the early returns and exceptions, so the lists
                // hold no references after release.
                DisownSystemBuffers();
            }
        }

        /// <summary>
        /// Double dispatch: passing this lets the channel pick its HandleMessageAsync overload for
        /// a receive request.
        /// </summary>
        Task IChannelMessage.ProcessMessage(ITlsDataFlowChannel tlsDataFlowChannel)
        {
            return tlsDataFlowChannel.HandleMessageAsync(this);
        }

        DataRequest IChannelDataReceivedMessage.Request
        {
            get { return this; }
        }

        ContentType IChannelDataReceivedMessage.ContentType
        {
            get
            {
                // The last result decides the content type; with no results the message reports
                // ContentType.Unknown.
                var recordDeserializerResult = _recordDeserializerResults.LastOrDefault();
                return (recordDeserializerResult != null) ? recordDeserializerResult.ContentType : ContentType.Unknown;
            }
        }

        ReceiveDataRequest IChannelDataReceivedMessage.ReceiveDataRequest
        {
            get { return this; }
        }

        bool IChannelDataReceivedMessage.IsFragment
        {
            get { return HasOnlyRecordFragments; }
        }

        public ArrayView<byte> Data
        {
            get
            {
                // LINQ Last throws on an empty list, unlike the ContentType property, so this
                // needs at least one result.
                var recordDeserializerResult = _recordDeserializerResults.Last();

                if (recordDeserializerResult.ContentType != ContentType.ApplicationData)
                {
                    return ArrayView<byte>.Empty;
                }

                // Only a complete application data record yields content; a fragment or any other
                // content type yields an empty view.
                return recordDeserializerResult.Type == Net.Tls13.RecordProtocol.Processors.DeserializeResultType.Fragment ?
                    ArrayView<byte>.Empty : recordDeserializerResult.RecordContent;
            }
        }

        List<HandshakeTransitionResult> IChannelDataReceivedMessage.HandshakeTransitionResults
        {
            get { return _handshakeTransitionResults; }
        }

        public bool HasUnprocessedRecordFragment
        {
            get
            {
                // With no results of its own the request reports the flag inherited from the
                // previous request; otherwise a non-empty FragmentStart on the last result means a
                // record is still only partly received.
                return _recordDeserializerResults.Count == 0 ?
                    _previousRequestHasFragment :
                    !_recordDeserializerResults[_recordDeserializerResults.Count - 1].FragmentStart.IsEmpty;
            }
        }

        public static ReceiveDataRequest CreateUnitializedInstance()
        {
            return new ReceiveDataRequest();
        }
    }
}
