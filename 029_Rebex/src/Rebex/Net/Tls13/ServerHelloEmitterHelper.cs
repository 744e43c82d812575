/*
 * Parses incoming records into handshake messages for the server-hello part of the flow. The
 * returned function puts any bytes left over from the previous record in front of the new record's
 * data. It then reads as many messages as the buffer holds and passes the remaining bytes on in
 * the returned DataFlowResult. It yields every parsed message, or a single EmptyMessage when no
 * message is complete. When one record yields several messages, it advances the flow sequence.
 */
using System;
using System.Collections.Generic;

namespace Rebex.Net.Tls13 {
	internal static class ServerHelloEmitterHelper {


		public static Func<IncomingRecord, DataFlowResult<HandshakeMessage>, FlowContext, Ret<DataFlowResult<HandshakeMessage>, Result<HandshakeMessage>>> ServerHelloEmitter(
			IDeserializer deserializer,
			DebugEventLogger log) {
			if (deserializer == null)
				throw new ArgumentNullException(nameof(deserializer));
			if (log == null)
				throw new ArgumentNullException(nameof(log));

			return (record, dataFlowResult, context) =>
			{
				ServerHelloEmitterResult emitterResult =
					Emit(deserializer, dataFlowResult, record, context, log);

				DataFlowResult<HandshakeMessage> newDataFlowResult = emitterResult.NewDataFlowResult;
				// Leftover bytes are kept for the next call, so the record they came from is
				// retained.
				if (!newDataFlowResult.RemainingBuffer.IsEmpty)
					record.Retain();

				return Ret.CreateMany<Result<HandshakeMessage>, DataFlowResult<HandshakeMessage>>(newDataFlowResult, emitterResult.HandshakeMessages);
			};
		}


		public static bool IsNegotiationFailed(Result<IncomingRecord> negotiationResult, FlowContext context) {
			// A deserialization error, or a final record with content type alert, counts as a
			// failed negotiation.
			return negotiationResult.Match<bool>(
				error => true,
				record => record.Status == RecordStatus.Final &&
						  record.ContentType == ContentType.Alert);
		}

		#region Private methods


		private static ServerHelloEmitterResult Emit(
			IDeserializer deserializer,
			DataFlowResult<HandshakeMessage> dataFlowResult,
			IncomingRecord record,
			FlowContext context,
			DebugEventLogger log) {
			List<Result<HandshakeMessage>> handshakeMessages = 
				new List<Result<HandshakeMessage>>();

			DataFlowResult<HandshakeMessage> newDataFlowResult = dataFlowResult;

			BufferSpan<byte> buffer = DownsizeBuffer(record, newDataFlowResult);

			bool readingMessage;
			bool alertReceived = false;
			do {
				// Keys from the incoming result are used only for the first read, because after
				// each parsed message the result is rebuilt without keys.
				newDataFlowResult =
					newDataFlowResult.Keys.HasValue
						? deserializer.Read(buffer, newDataFlowResult.Keys.GetValue())
						: deserializer.Read(buffer);

				// The loop continues only after a message was parsed, while bytes remain and no
				// alert has arrived. An incomplete message ends the loop, and its bytes stay in
				// RemainingBuffer.
				readingMessage = false;

				if (newDataFlowResult.Message.HasValue) {
					HandshakeMessage message = newDataFlowResult.Message.GetValue();
					NotifyLog(log, message);

					handshakeMessages.Add(message);
					// A parsed alert stops the loop, and any bytes after it are left unparsed in
					// this call.
					alertReceived = message.GetAlert().HasValue;

					newDataFlowResult =
						new DataFlowResult<HandshakeMessage>(Optional<TrafficKeys>.None, newDataFlowResult.RemainingBuffer);
					readingMessage = true;
				}

				//
				// Prepare for the next read operation.
				//

				buffer = newDataFlowResult.RemainingBuffer;
			}
			while (readingMessage && !buffer.IsEmpty && !alertReceived);

			int messagesCount = handshakeMessages.Count;
			// Example: a record holding three messages gives three entries and Advance(2). One
			// message gives no advance, and none gives EmptyMessage.
			if (handshakeMessages.Count == 0) {
				handshakeMessages.Add((HandshakeMessage)EmptyMessage.Instance);
			}
			else if (messagesCount > 1) {
				int indexOfLastMessage = handshakeMessages.Count - 1;
				context.Sequence.Advance(indexOfLastMessage);
			}

			return new ServerHelloEmitterResult(handshakeMessages, newDataFlowResult);
		}


		private static void NotifyLog(DebugEventLogger log, HandshakeMessage message) {
			if (LogHelper.IsEnabled(log, LogLevel.Debug)) {
				LogHelper.Write(log, LogLevel.Debug, "TLS", "HandshakeMessage:{0} was received.", message.GetMessageType());
			}

			// The verbose entry is written without a local level check, unlike the debug entry
			// above.
			LogHelper.Write(log, LogLevel.Verbose, "TLS", "Received {0}.", message);
		}


		private static BufferSpan<byte> DownsizeBuffer(IncomingRecord record, DataFlowResult<HandshakeMessage> dataFlowResult) {
			// With nothing left over, the record's data is used directly and no concatenation
			// takes place.
			return !dataFlowResult.RemainingBuffer.IsEmpty
				? BufferSpanHelper.Concat<byte>(dataFlowResult.RemainingBuffer, record.Data)
				: record.Data;
		}


		#endregion


		private struct ServerHelloEmitterResult {

			public DataFlowResult<HandshakeMessage> NewDataFlowResult { get; }

			public IEnumerable<Result<HandshakeMessage>> HandshakeMessages { get; }

			public ServerHelloEmitterResult(IEnumerable<Result<HandshakeMessage>> hsMessages, 
				DataFlowResult<HandshakeMessage> newDataFlowResult) : this() {
				HandshakeMessages = hsMessages;
				NewDataFlowResult = newDataFlowResult;
			}
		}
	}
}
