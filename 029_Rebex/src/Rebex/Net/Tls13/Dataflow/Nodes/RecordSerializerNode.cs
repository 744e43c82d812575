/*
 * Converts a SendDataRequest's user buffer into serialized TLS records, using the request's
 * content type, encryptor and write record counter. It returns the request with those records set
 * as its system buffer. The record protocol version is chosen by the request against the channel
 * settings. The outgoing packet is logged at debug level before serializing, and old secrets are
 * offered for destruction afterwards whatever the outcome.
 */
using System;
using Rebex.IO;
using Rebex.Net.Tls13.AlertProtocol;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.RecordProtocol;
using Rebex.Net.Tls13.RecordProtocol.Processors;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;

namespace Rebex.Net.Tls13.DataFlow.Nodes
{
    internal static class RecordSerializerNode
    {
        public static Tls13ResultFunc2<SendDataRequest, Tls13Result<SendDataRequest>>
            SerializeRecordFunc(RecordSerializer recordSerializer, Tls13ChannelSettings channelSettings, ILog log)
        {
            if (recordSerializer == null)
                throw new ArgumentNullException("recordSerializer");
            if (channelSettings == null)
                throw new ArgumentNullException("channelSettings");
            if (log == null)
                throw new ArgumentNullException("log");

            return sendDataRequest =>
            {
                try
                {
                    logSendOperation(log, sendDataRequest);
                    var protocolVersion = sendDataRequest.SelectProtocolVersionForRecords(channelSettings);
                    // Select turns the serialization result into the request with its system
                    // buffer replaced by the produced records.
                    return recordSerializer
                        .Serialize(sendDataRequest.UserBuffer, sendDataRequest.ContentType,
                            protocolVersion, sendDataRequest.Encryptor, sendDataRequest.WriteRecordCounter)
                        .Select(result => sendDataRequest.WithSystemBuffer(result.Records));
                }
                finally
                {
                    // Placed in finally, so it runs even when logging or serialization throws, and
                    // after the result has been built.
                    sendDataRequest.TryDestroyOldSecrets();
                }
            };
        }

        private static void logSendOperation(ILog log, SendDataRequest sendDataRequest)
        {
            // Returns early so the formatting work is skipped unless debug logging is enabled.
            if (!log.IsLogEnabled(LogLevel.Debug))
                return;

            log.Write(LogLevel.Debug, "TLS", StringUtil.Format("Sending TLS packet ({0}):", 
                            Tls13EnumHelper.ToString(sendDataRequest.ContentType)), sendDataRequest.UserBuffer);
            // Only alerts and handshake messages get a readable description; other content types
            // log just the raw bytes written above.
            switch (sendDataRequest.ContentType)
            {
                case ContentType.Alert:
                    // GetValueOrElse(null) combined with the as-cast skips the line when the
                    // content is absent or of another type.
                    var alert = sendDataRequest.Content.GetValueOrElse(null) as Alert;
                    if (alert != null)
                        log.WriteFormat(LogLevel.Debug, "TLS", "Sending {0}.", alert);
                    break;
                case ContentType.Handshake:
                    var message = sendDataRequest.Content.GetValueOrElse(null) as HandshakeMessageKeyScheduleResultPair;
                    if (message != null)
                        log.WriteFormat(LogLevel.Debug, "TLS", "Sending {0}.", message.HandshakeMessage.ToString());
                    break;
            }
        }
    }
}
