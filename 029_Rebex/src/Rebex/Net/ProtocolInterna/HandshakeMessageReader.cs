/*
 * Builds a step that turns a received TLS record into a parsed handshake message and wraps it in a
 * completed read result. The record's data is materialized from the shared buffer pool and passed
 * to the supplied deserializer, and the message is then logged. A separate predicate tells whether
 * a read result holds a ClientHello record.
 */
using System;

namespace Rebex.Net.ProtocolInterna
{
    internal static class HandshakeMessageReader
    {
        public static Func<ReadResult<TlsRecord>, ReadResult<HandshakeMessage>> Deserialize(
            HandshakeDeserializer deserializer,
            Log log)
        {
            // Both arguments are checked when the step is built, so a null deserializer or log
            // fails here rather than when the first record arrives.
            if (deserializer == null)
            {
                throw new ArgumentNullException("deserializer");
            }
            if (log == null)
            {
                throw new ArgumentNullException("log");
            }

            return result =>
            {
                TlsRecord record = result.Value;
                HandshakeMessage message;

                // The reader is disposed when this block ends, so the deserializer has to finish
                // reading the record inside it, before the message is logged.
                using (var memoryBufferReader = MemoryBufferPool.Shared.Materialize(record.Data))
                {
                    message = deserializer.Deserialize(memoryBufferReader);
                }

                LogReceive(log, message);
                return ReadResult.FromCompletion<HandshakeMessage>(new ReadCompletion(message, Optional<Exception>.None, true));
            };
        }

        private static void LogReceive(Log log, HandshakeMessage message)
        {
            if (log.ShouldLog(LogLevel.Debug))
            {
                log.Write(LogLevel.Debug, "TLS", "Alert:{0} was received.", message.GetMessageType());
            }
            log.Write(LogLevel.Verbose, "TLS", "Received {0}.", message);
        }

        public static bool IsClientHelloRecord(ReadResult<TlsRecord> result, IFlightContext context)
        {
            return result.Match<bool>(completion => true, record => record.ContentType == TlsContentType.Handshake && record.HandshakeType == TlsHandshakeType.ClientHello);
        }
    }
}
