/*
 * Turns incoming records into handshake messages. Partial messages and leftover bytes are carried
 * between calls in a ukdvl<yrfrw> reader state. The returned function prepends any stored leftover
 * to the record's bytes, then parses one message after another. It stops when the bytes run out, a
 * message is incomplete, or a message reports wswgj. It returns the updated reader state with at
 * least one result. IsFaultedOrFinal is a separate predicate over a record result.
 */
namespace idwzl
{
	using System;
	using System.Collections.Generic;

	using Rebex;

	// handshake message deserializer
	internal static class __Deserializer
	{
		public static Func<dxkny, ukdvl<yrfrw>, xaiez, elrzj<ukdvl<yrfrw>, pkmnu<yrfrw>>> Create(kuepy deserializer, cjbnu log)
		{
			if (deserializer == null)
				throw new ArgumentNullException("deserializer");
			if (log == null)
				throw new ArgumentNullException("log");

			elrzj<ukdvl<yrfrw>, pkmnu<yrfrw>> _DeserializerFunction(dxkny message, ukdvl<yrfrw> readerState, xaiez context)
			{
				var result = ProcessHandshakeMessage(deserializer, readerState, message, context, log);
				var nextState = result.State;

				// Leftover bytes that are not ffiau stay in the returned state, and
				// message.fxraw() is called in that case.
				if (!nextState.wovqo.ffiau)
					message.fxraw();

				return tczsc.dtivq<pkmnu<yrfrw>, ukdvl<yrfrw>>(nextState, result.Messages);
			}

			return _DeserializerFunction;
		}

		public static bool IsFaultedOrFinal(pkmnu<dxkny> previous, xaiez context)
		{
			kufsw<ohuvg, bool> fail = error => true;
			// Any error counts as true. A record counts as true only when tqiid is nfvlo.czrba and
			// nffwn is gyxol.ihjlu.
			kufsw<dxkny, bool> mapper = record => record.tqiid == nfvlo.czrba && record.nffwn == gyxol.ihjlu;

			return previous.afjkj<bool>(fail, mapper);
		}

		private static Deserialization ProcessHandshakeMessage(kuepy deserializer, ukdvl<yrfrw> readerState, dxkny message, xaiez context, cjbnu log)
		{
			var deserializationResults = new List<pkmnu<yrfrw>>();
			ukdvl<yrfrw> state = readerState;
			supgy<byte> data = CombineWithRemainder(message, state);
			bool deserialized;
			bool finished = false;
			// Stops in three cases: a pass yields no complete message (any partial stays in state
			// for the next record), no bytes remain, or a message's wswgj has a value.
			do
			{
				kfstl<nrghw> partialMessage = state.ocwej;
				// A stored partial nrghw is resumed with yhwps on the new bytes. Without one,
				// itavf starts a new message.
				state = partialMessage.znyfr
					? deserializer.yhwps(data, state.ocwej.mfxef())
					: deserializer.itavf(data);
				deserialized = false;

				kfstl<yrfrw> innerResult = state.obpzo;
				if (innerResult.znyfr)
				{
					yrfrw handshakeMessageCurrent = state.obpzo.mfxef();
					LogMessages(log, handshakeMessageCurrent);
					deserializationResults.Add((pkmnu<yrfrw>)handshakeMessageCurrent);
					finished = handshakeMessageCurrent.wswgj().znyfr;
					// After a complete message the partial slot is cleared, but the unread bytes
					// in wovqo are kept for the next pass.
					state = new ukdvl<yrfrw>(kfstl<nrghw>.oacfq, state.wovqo);
					deserialized = true;
				}

				data = state.wovqo;
			} while (deserialized && !data.ffiau && !finished);

			int count = deserializationResults.Count;
			// A call that completes no message still yields one result, rejem.nngss, so callers
			// never get an empty list.
			if (deserializationResults.Count == 0)
			{
				deserializationResults.Add((pkmnu<yrfrw>)(yrfrw)rejem.nngss);
			}
			else if (count > 1)
			{
				// With several messages, the last index goes to context.nmoii.fcrgg. For example,
				// three messages give index 2.
				int lastIndex = deserializationResults.Count - 1;
				context.nmoii.fcrgg(lastIndex);
			}

			return new Deserialization(deserializationResults, state);
		}

		private static void LogMessages(cjbnu log, yrfrw handshakeMessageCurrent)
		{
			// The Debug check avoids calling pmzww when Debug is off. The Verbose call passes the
			// message object without a check here.
			if (nfitb.lzlde(log, LogLevel.Debug))
				nfitb.qdsgh(log, LogLevel.Debug, "TLS", "HandshakeMessage:{0} was received.", handshakeMessageCurrent.pmzww());
			nfitb.qdsgh(log, LogLevel.Verbose, "TLS", "Received {0}.", handshakeMessageCurrent);
		}

		private static supgy<byte> CombineWithRemainder(dxkny message, ukdvl<yrfrw> state)
		{
			// Leftover bytes from the previous call come first, followed by the new record's bvkmy
			// bytes.
			if (!state.wovqo.ffiau)
				return pncid.wihis<byte>(state.wovqo, message.bvkmy);

			return message.bvkmy;
		}

		private struct Deserialization
		{
			public Deserialization(IEnumerable<pkmnu<yrfrw>> messages, ukdvl<yrfrw> state)
				: this()
			{
				Messages = messages;
				State = state;
			}

			public IEnumerable<pkmnu<yrfrw>> Messages { get; private set; }

			public ukdvl<yrfrw> State { get; private set; }
		}
	}
}
