/*
 * Turns received raw data into a deserialized record, using the decryptor and read record counter
 * of the current ReceiveDataRequest, which it takes from the dataflow context. Each successful
 * record is appended to that request and, at debug level, logged with its content type and bytes.
 * A DeserializerState passed between calls remembers whether any record was decrypted while
 * decrypt errors may be ignored. The message about skipping 0-RTT data is therefore logged only
 * until the first such success.
 */
using System;
using System.Linq;
using Rebex.IO;
using Rebex.Net.Tls13.AlertProtocol;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.RecordProtocol;
using Rebex.Net.Tls13.RecordProtocol.Processors;
using Rebex.Net.Tls13.RecordProtocol.Readers;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using Rebex.Net.DataFlow;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.DataFlow.Nodes
{
    internal static class RecordDeserializerNode
    {
        /// <summary>
        /// A reference type, so the lambda sets its flag in place and hands the same object back as
        /// the next state.
        /// </summary>
        public class DeserializerState
        {
            public DeserializerState()
            {
                WasRecordDeryptedInIgnoreDecryptErrorMode = false;
            }

            /// <summary>
            /// Indicates whether any data were decrypted during the listening.
            /// </summary>
            public bool WasRecordDeryptedInIgnoreDecryptErrorMode { get; set; }
        }
        public static Func<ArrayView<byte>, DeserializerState, IDataFlowContext, TransformFuncResultPair<DeserializerState, Tls13Result<DeserializeRecordResult>>> ParseRecordFunc(
            IRecordDeserializer deserializer, ILog log)
        {
            if (deserializer == null)
                throw new ArgumentNullException("deserializer");
            if (log == null)
                throw new ArgumentNullException("log");

            return (receivedData, lastState, context) =>
            {
                // A null state on the first call is replaced by a fresh one with the flag false.
                lastState = lastState ?? new DeserializerState();

                //we know it must come from our pipeline
                var receiveRequest = context.Request as ReceiveDataRequest;

                // Optional None means no already parsed header is passed, so the deserializer
                // works from receivedData alone.
                var deserializedRecordResult = deserializer.Deserialize(receivedData, Optional<RecordHeader>.None,
                    receiveRequest.Decryptor, receiveRequest.ReadRecordCounter);

                // Once set, the flag stays true for the life of this state object; nothing here
                // resets it.
                if (deserializedRecordResult.HasValue && receiveRequest.CanIgnoreDecrytErrors)
                {
                    lastState.WasRecordDeryptedInIgnoreDecryptErrorMode = true;
                }

                // The decrypt error is only logged, not swallowed: the failed result is still
                // returned to the caller below.
                if (receiveRequest.CanIgnoreDecrytErrors && !lastState.WasRecordDeryptedInIgnoreDecryptErrorMode && deserializedRecordResult.HasError && deserializedRecordResult.Error.IsRecordDecryptError())
                {
                    log.Write(LogLevel.Info, "TLS", "Error while decrypting data (skipping O-RTT data).");
                }

                if (deserializedRecordResult.HasValue)
                {
                    var record = deserializedRecordResult.Value;
                    receiveRequest.AddDeserializeRecordResult(record);

                    if (log.IsLogEnabled(LogLevel.Debug))
                        logReceivedPacket(log, record);
                }

                return TransformFuncResultPair.MakeResult(lastState, deserializedRecordResult);
            };
        }

        private static void logReceivedPacket(ILog log, DeserializeRecordResult result)
        {
            log.Write(LogLevel.Debug, "TLS", StringUtil.Format("Received TLS packet ({0}):", Tls13EnumHelper.ToString(result.ContentType)), result.RecordContent);
        }
    }
}
