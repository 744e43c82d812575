/*
 * Turns a complete alert record into an error result. CanAcceptFunc admits error results and
 * complete alert records. The function built by DeserializeAlertFunc then parses the alert from
 * the record bytes, logs it and returns a Tls13Error that carries it.
 */
using System;
using Rebex.IO;
using Rebex.Net.DataFlow;
using Rebex.Net.Tls13.AlertProtocol;
using Rebex.Net.Tls13.AlertProtocol.Processors;
using Rebex.Net.Tls13.RecordProtocol.Processors;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils.Functional;
using Rebex;

namespace Rebex.Net.Tls13.DataFlow.Nodes
{
    internal static class AlertNode
    {
        public static Func<Tls13Result<DeserializeRecordResult>, Tls13Result<Alert>> DeserializeAlertFunc(
            AlertDeserializer deserializer,
            ILog log)
        {
            if (deserializer == null)
            {
                throw new ArgumentNullException("deserializer");
            }

            if (log == null)
            {
                throw new ArgumentNullException("log");
            }

            return tls13Result =>
            {
                var result = tls13Result.Value;

                Alert alert;
                // The rented big-endian reader is released by the using block as soon as the alert
                // has been parsed.
                using (var reader = PacketStreamPool.DefaultBigEndianReaderPool.Rent(result.RecordContent))
                {
                    alert = deserializer.Deserialize(reader);
                }

                logAlertReceived(log, alert);

                // A received alert always becomes an error result, never a value, and no exception
                // is attached to it.
                return new Tls13Error(alert, Optional<Exception>.None, true).ToTls13Result<Alert>();
            };
        }

        static void logAlertReceived(ILog log, Alert alert)
        {
            // The Info message is written only when Info logging is enabled. The Debug call is
            // always made, so the log decides whether to write it.
            if (log.IsLogEnabled(LogLevel.Info))
            {
                log.WriteFormat(
                    LogLevel.Info,
                    "TLS",
                    "Alert:{0} was received.",
                    alert.GetAlertName());
            }

            log.WriteFormat(
                LogLevel.Debug,
                "TLS",
                "Received {0}.",
                alert);
        }

        public static bool CanAcceptFunc(
            Tls13Result<DeserializeRecordResult> result,
            IDataFlowContext dataFlowContext)
        {
            // Every error result is accepted. A value is accepted only if it is a complete record
            // whose content type is Alert.
            return result.Match(
                error => { return true; },
                recordResult =>
                {
                    return recordResult.Type == DeserializeResultType.FullRecord
                        && recordResult.ContentType == RecordProtocol.ContentType.Alert;
                });
        }
    }
}
