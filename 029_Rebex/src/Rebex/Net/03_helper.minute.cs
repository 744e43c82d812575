/*
 * Turns incoming TLS handshake records into parsed handshake messages for a flow step.
 * GetIntermediateAction returns a closure that carries a ParseResult state from one call to the
 * next. GetState joins any leftover bytes from the previous state with the new record's data. It
 * parses messages until the data runs out, a message is incomplete, or a message reports a state
 * change, and returns both the messages and the last parse state. When no complete message is
 * parsed, a MoreDataNeededMessage sized from the pending header is emitted instead.
 * IsHandshakeRecord is the filter that admits failures and incoming handshake records to this
 * parser.
 */
using System;
using System.Collections.Generic;
using Rebex;

namespace Rebex.Net
{
    /// <summary>
    /// Provides internal transition actions.
    /// </summary>
    static class Actions
    {
        /// <summary>
        /// Returns an action parsing handshake messages from an incoming record.
        /// </summary>
        /// <param name="deserializer">Deserializer for messages to be parsed from the record data.</param>
        /// <param name="log">Logging provider.</param>
        /// <returns>An action returning the new parsing state and all handshake messages parsed from the record.</returns>
        public static Func<TlsRecord, ParseResult<HandshakeMessage>, FlowContext, StepResult<ParseResult<HandshakeMessage>, Result<HandshakeMessage>>> GetIntermediateAction(HandshakeDeserializer deserializer, LogWriter log)
        {
            if (deserializer == null) { throw new ArgumentNullException(nameof(deserializer)); }
            if (log == null) { throw new ArgumentNullException(nameof(log)); }

            // prevState is null on the first record, so GetState starts parsing without a pending
            // header.
            return (record, prevState, context) =>
            {
                var step = GetState(deserializer, prevState, record, context, log);
                var lastResult = step.LastResult;

                // The returned state carries these unparsed bytes into the next call, where
                // GetInitialBuffer puts them ahead of the next record's data, so the record is
                // retained whenever any bytes are left.
                if (!lastResult.Remaining.IsEmpty)
                {
                    record.Retain();
                }

                // The last parse result becomes the next state, and each parsed message, or the
                // single MoreDataNeededMessage, becomes an output.
                return StepResult.Many<Result<HandshakeMessage>, ParseResult<HandshakeMessage>>(lastResult, step.Messages);
            };
        }

        /// <summary>
        /// Determines whether the specified record is to be processed by the handshake parser.
        /// </summary>
        /// <param name="record">The record to verify.</param>
        /// <param name="context">Current flow context.</param>
        /// <returns><c>true</c> for failures and incoming handshake records; otherwise, <c>false</c>.</returns>
        public static bool IsHandshakeRecord(Result<TlsRecord> record, FlowContext context)
        {
            // Failures pass through so they reach the downstream step instead of being filtered
            // out here.
            return record.Match(
                failure => true,
                value => value.Direction == RecordDirection.Incoming && value.ContentType == TlsContentType.Handshake);
        }

        private static ParsingStep GetState(HandshakeDeserializer deserializer, ParseResult<HandshakeMessage> previousResult, TlsRecord record, FlowContext context, LogWriter log)
        {
            var result = new List<Result<HandshakeMessage>>();
            ParseResult<HandshakeMessage> parseResult = previousResult;
            Sequence<byte> buffer = GetInitialBuffer(record, parseResult);
            bool sessionParsed = false;

            // The loop ends on the first incomplete message, on an empty buffer, or right after a
            // message whose GetStateChange has a value; bytes after that message stay in
            // parseResult.Remaining for the next call.
            do
            {
                if (parseResult == null)
                {
                    parseResult = deserializer.Parse(buffer);
                }
                else
                {
                    // A header already read from an earlier record is passed back so the
                    // deserializer continues that message instead of reading a new header.
                    parseResult = parseResult.PendingHeader.Match(
                        header => deserializer.Parse(buffer, header),
                        () => deserializer.Parse(buffer));
                }

                bool parsed = parseResult.Message.Match(
                    message =>
                    {
                        LogMessageReceipt(log, message);
                        result.Add(message);
                        sessionParsed = message.GetStateChange().HasValue;
                        // After a complete message the pending header is cleared and only the
                        // remaining bytes are kept, so the next iteration parses a fresh header.
                        parseResult = new ParseResult<HandshakeMessage>(Maybe<MessageHeader>.None, parseResult.Remaining);
                        return true;
                    },
                    () => false);

                buffer = parseResult.Remaining;

                if (!parsed)
                {
                    break;
                }

                if (buffer.IsEmpty)
                {
                    break;
                }
            }
            while (!sessionParsed);

            if (result.Count == 0)
            {
                //no messages - wait for more data
                int peekAheadSize = GetSizeOfRecordHeader(parseResult);

                result.Add(new MoreDataNeededMessage(peekAheadSize));
            }
            else
            {
                // The index of the last parsed message is recorded on the request; for three
                // parsed messages it is 2.
                var rank = result.Count - 1;
                context.Request.SetLastMessageIndex(rank);
            }

            return new ParsingStep(result, parseResult);
        }

        /// <summary>
        /// Info level logs only the message type, while Debug logs the whole message.
        /// </summary>
        private static void LogMessageReceipt(LogWriter log, HandshakeMessage message)
        {
            if (LogHelper.IsLogOn(log, LogLevel.Info))
            {
                LogHelper.Log(log, LogLevel.Info, "TLS", "HandshakeMessage:{0} was received.", message.GetMessageType());
            }
            LogHelper.Log(log, LogLevel.Debug, "TLS", "Received {0}.", message);
        }

        /// <summary>
        /// Returns the byte count requested next: with a pending header it is the header's Length
        /// minus the bytes already buffered, plus 5; for example, Length 100 with 30 bytes pending
        /// gives 70 + 5 = 75. Without a header the result is 4 + 5 = 9.
        /// </summary>
        private static int GetSizeOfRecordHeader(ParseResult<HandshakeMessage> parseResult)
        {
            int bytesPending = parseResult.Remaining.Count;

            var desiredSize = parseResult.PendingHeader.Match(
                                  header => (int)header.Length - bytesPending,
                                  () => 4) + 5;
            return desiredSize;
        }

        /// <summary>
        /// On the first call, or when the previous call consumed every byte, the record's data is
        /// used alone.
        /// </summary>
        private static Sequence<byte> GetInitialBuffer(TlsRecord record, ParseResult<HandshakeMessage> previousResult)
        {
            if (previousResult != null && !previousResult.Remaining.IsEmpty)
            {
                return Sequences.Concat(previousResult.Remaining, record.Data);
            }

            return record.Data;
        }

        /// <summary>
        /// Pairs the messages collected by GetState with the parse state to be carried into the
        /// next call.
        /// </summary>
        private struct ParsingStep
        {
            public ParsingStep(IEnumerable<Result<HandshakeMessage>> messages, ParseResult<HandshakeMessage> lastResult)
                : this()
            {
                Messages = messages;
                LastResult = lastResult;
            }

            public IEnumerable<Result<HandshakeMessage>> Messages { get; private set; }

            public ParseResult<HandshakeMessage> LastResult { get; private set; }
        }
    }
}
