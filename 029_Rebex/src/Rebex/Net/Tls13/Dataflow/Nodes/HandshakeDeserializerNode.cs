/*
 * Turns the content of full handshake records into a sequence of parsed handshake messages and
 * keeps unparsed leftover bytes between records. DeserializeFunc builds the transform that the
 * data flow calls once per record, and CanAcceptFunc decides which records reach it.
 * parseHandshakeMessages first prepends leftover bytes to the new record content, then pulls
 * messages out until the bytes run out, a message is incomplete or a message asks for a downgrade.
 * Leftovers, and any header already parsed, are returned as the node's state and passed back in
 * with the next record.
 */
using System;
using System.Collections.Generic;
using Rebex.Net.DataFlow;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.HandshakeProtocol.Processors;
using Rebex.Net.Tls13.RecordProtocol;
using Rebex.Net.Tls13.RecordProtocol.Processors;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.DataFlow.Nodes
{
	/*
	 * This node aggregates the record-level data from parsing a TLS record
	 * and parses it into handshake messages. The output of this node is then
	 * consumed by handshake state machine, which orchestrates the transitions
	 * and controls the flow of the TLS connection.
	 */
	static class HandshakeDeserializerNode
	{
		public static Func<DeserializeRecordResult, DeserializeHandshakeDataResult<HandshakeMessageBase>, IDataFlowContext, TransformFuncResultPair<DeserializeHandshakeDataResult<HandshakeMessageBase>, Tls13Result<HandshakeMessageBase>>> DeserializeFunc(IHandshakeMessageDeserializer deserializer, ILog log)
		{
			if (deserializer == null)
				throw new ArgumentNullException("deserializer");
			if (log == null)
				throw new ArgumentNullException("log");

			// The second argument is the state this delegate returned for the previous record, and
			// the returned pair becomes that state for the next call.
			return delegate(DeserializeRecordResult deserializeRecordResult, DeserializeHandshakeDataResult<HandshakeMessageBase> lastDeserializeHandshakeResult, IDataFlowContext context)
			{
				var pair = parseHandshakeMessages(deserializer, lastDeserializeHandshakeResult, deserializeRecordResult, context, log);
				var lastResult = pair.LastResult;

				// Leftover bytes mean a message continues in a later record, so the record is
				// flagged as fragmented.
				if (!lastResult.RemainingRawData.IsEmpty)
				{
					deserializeRecordResult.MarkAsFragmentedHandshakeRecord();
				}
				return TransformFuncResultPair.MakeResult(lastResult, pair.Messages);
			};

		}

		/// <summary>
		/// Errors always pass through so they can travel downstream; a record result is accepted
		/// only when it is a full record of handshake content type.
		/// </summary>
		public static bool CanAcceptFunc(Tls13Result<DeserializeRecordResult> result, IDataFlowContext dataFlowContext)
		{
			return result.Match(
				error => true,
				recordResult => recordResult.Type == DeserializeResultType.FullRecord && recordResult.ContentType == ContentType.Handshake);
		}


		/// <summary>
		/// Parses as many messages as the merged bytes allow and returns them together with the
		/// state that carries any unparsed remainder.
		/// </summary>
		private static LastDeserializeResultMessagesPair parseHandshakeMessages(IHandshakeMessageDeserializer deserializer, DeserializeHandshakeDataResult<HandshakeMessageBase> lastDeserializeHandshakeResult, DeserializeRecordResult deserializeRecordResult, IDataFlowContext context, ILog log)
		{
			List<Tls13Result<HandshakeMessageBase>> messages = new List<Tls13Result<HandshakeMessageBase>>();

			DeserializeHandshakeDataResult<HandshakeMessageBase> lastResult = lastDeserializeHandshakeResult;

			ArrayView<byte> toBeDeserializedData = mergeToBeDeserializedData(deserializeRecordResult, lastResult);
			bool right;
			bool downgrade = false;
			// Each pass consumes one message. The loop stops when no message comes out (incomplete
			// data is kept in lastResult), when no bytes remain, or when a message asks to
			// downgrade, in which case any later bytes stay unparsed in lastResult.
			do
			{
				// There is a fast path that bypasses Deserialize() call by passing header to deserializer
				lastResult = lastResult.Header.IsSome ? deserializer.DeserializeBody(toBeDeserializedData, lastResult.Header.UnsafeGetValue()) : deserializer.Deserialize(toBeDeserializedData);
				right = false;
				if (lastResult.DeserializedObject.IsSome)
				{
					HandshakeMessageBase unwrapped = lastResult.DeserializedObject.UnsafeGetValue();
					logMessageReceived(log, unwrapped);
					messages.Add(unwrapped);
					downgrade = unwrapped.ShouldDowngradeToOldTlsVersion().IsSome;
					// After a complete message the stored header is dropped, so the next pass
					// parses a fresh header from the remaining bytes.
					lastResult = new DeserializeHandshakeDataResult<HandshakeMessageBase>(Optional<HandshakeMessageHeader>.None, lastResult.RemainingRawData);
					right = true;
				}
				toBeDeserializedData = lastResult.RemainingRawData;

			} while (right && !toBeDeserializedData.IsEmpty && !downgrade);

			int msgCount = messages.Count;

			// An empty result list is replaced by EmptyPseudoMessage, which
			// HandshakeProcessMessageNode.CanAccept filters out, so the output is never empty.
			if (messages.Count == 0) // This is fail safe if a user would implement deserializer which return false but would not return data array consumed
			{
				messages.Add(EmptyPseudoMessage.Default);
			}
			else if (msgCount > 1)
			{
				// The request count is raised by one for each message beyond the first; for
				// example, a record holding 3 messages adds 2.
				int refCount = messages.Count - 1;
				context.Request.AddRefCount(refCount);
			}

			return new LastDeserializeResultMessagesPair(messages, lastResult);
		}

		/// <summary>
		/// The Info line with the message name is written only when Info is enabled, while the full
		/// message is always handed to the Debug write.
		/// </summary>
		private static void logMessageReceived(ILog log, HandshakeMessageBase message)
		{
			if (log.IsLogEnabled(LogLevel.Info))
				log.WriteFormat(LogLevel.Info, "TLS", "HandshakeMessage:{0} was received.", message.GetMessageName());

			log.WriteFormat(LogLevel.Debug, "TLS", "Received {0}.", message);
		}

		/// <summary>
		/// Leftover bytes come first so a split message is rebuilt in order; for example, 10
		/// leftover bytes followed by a 100-byte record give a 110-byte view.
		/// </summary>
		private static ArrayView<byte> mergeToBeDeserializedData(DeserializeRecordResult deserializeRecordResult, DeserializeHandshakeDataResult<HandshakeMessageBase> lastDeserializeResult)
		{
			return lastDeserializeResult.RemainingRawData.IsEmpty ? deserializeRecordResult.RecordContent : lastDeserializeResult.RemainingRawData.Merge(deserializeRecordResult.RecordContent);
		}


		private struct LastDeserializeResultMessagesPair
		{
			public LastDeserializeResultMessagesPair(IEnumerable<Tls13Result<HandshakeMessageBase>> messages, DeserializeHandshakeDataResult<HandshakeMessageBase> lastResult)
				: this()
			{
				Messages = messages;
				LastResult = lastResult;
			}

			public IEnumerable<Tls13Result<HandshakeMessageBase>> Messages { get; private set; }

			public DeserializeHandshakeDataResult<HandshakeMessageBase> LastResult { get; private set; }
		}
	}
}
