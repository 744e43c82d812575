/*
 * Sends the handshake messages of each cahte over a channel. Per-connection state lives in a
 * SerializerModel that the caller passes back on the next call. Each message goes out as a
 * Handshake record with its own keys. One ChangeCipherSpec record is inserted just before the
 * second handshake record the model ever sends. A change of key phase rides on the last message,
 * or goes out as a separate vnjdf update when no last message is sent. The send tasks of the
 * current call are collected in handshakeRecord.
 */
namespace idwzl
{
	using System;
	using System.Collections.Generic;

	// send outgoing messages
	internal static class __Serializer
	{
		public static Func<cahte, SerializerModel, elrzj<SerializerModel, pkmnu<cahte>>> Create(ioqdg dataFlowChannel)
		{
			if (dataFlowChannel == null)
				throw new ArgumentNullException("dataFlowChannel");

			elrzj<SerializerModel, pkmnu<cahte>> SerializerFunction(cahte record, SerializerModel model)
			{
				var serializer = model == null
					? new SerializerModel()
					: model;

				// The list holds only the send tasks of this call, so earlier ones are dropped
				// here.
				serializer.handshakeRecord.Clear();

				var keysChanged = KeysChanged(record.ofpmo, serializer.previousKeyPhase);
				gplik<bdvub> messages = record.mypwt;
				var length = messages.dpitr;

				for (int index = 0; index < length; index++)
				{
					bdvub item = record.mypwt[index];
					// Items whose zbqhp is yrmwd are skipped. If the last item is skipped, no
					// message is terminal, and a key change falls to vnjdf after the loop.
					if (item.zbqhp.yrmwd)
						continue;

					kfstl<rhoes> keys = item.hxryf;
					item.vsvqy();
					yrfrw message = item.zbqhp;
					bool terminalMessage = IsTerminalMessage(length, index);
					// New keys ride only on the last message, and only when the phase changed. For
					// example, three items with a new ofpmo send empty nextKeys at indexes 0 and 1
					// and ofpmo at index 2.
					kfstl<rhoes> nextKeys = !terminalMessage || !keysChanged
						? kfstl<rhoes>.oacfq
						: record.ofpmo;

					SendChangeCipherSpec(dataFlowChannel, serializer);
					// The last jpmnn argument is true only for the first handshake record this
					// model ever sends.
					uybxl<int> serializationModel = dataFlowChannel.llasa(new jpmnn(message.cqdsn, gyxol.Handshake, item, !serializer.employedTlsRecord), keys, nextKeys);
					serializer.handshakeRecord.Add((uasit)serializationModel);
					serializer.employedTlsRecord = true;

					// Clearing keysChanged after the last message prevents a second key update
					// below.
					if (terminalMessage)
						keysChanged = false;
				}

				if (keysChanged)
				{
					uasit keyUpdate = dataFlowChannel.vnjdf(record.ofpmo);
					serializer.handshakeRecord.Add(keyUpdate);
				}

				// Stored so that the next call compares its ofpmo against this one.
				serializer.previousKeyPhase = record.ofpmo;
				return tczsc.ogklw<pkmnu<cahte>, SerializerModel>(serializer, ufkpb.sczge<cahte>(record));
			}
			return SerializerFunction;
		}

		private static void SendChangeCipherSpec(ioqdg dataFlowChannel, SerializerModel serializer)
		{
			// ShouldSendChangeCipherSpec is true only after a handshake record has gone out and
			// before any ChangeCipherSpec, so each model sends at most one.
			if (!serializer.ShouldSendChangeCipherSpec())
				return;

			uybxl<int> sending = dataFlowChannel.llasa(new jpmnn((ArraySegment<byte>)ssuxg.dkkni.rlhji, gyxol.ChangeCipherSpec), kfstl<rhoes>.oacfq, kfstl<rhoes>.oacfq);
			serializer.handshakeRecord.Add((uasit)sending);
			serializer.changeCipherSpecSent = true;
		}

		private static bool KeysChanged(kfstl<rhoes> currentKeys, kfstl<rhoes> previousKeys)
		{
			// Phases that wbbhd reports as matching mean no key change.
			return !currentKeys.wbbhd(previousKeys);
		}

		private static bool IsTerminalMessage(int length, int index)
		{
			return index == length - 1;
		}

		/// <summary>
		/// State kept between calls: the last key phase, whether a handshake record or a
		/// ChangeCipherSpec has gone out, and the current call's send tasks.
		/// </summary>
		public class SerializerModel
		{
			private const int InitialCapacity = 8;

			private kfstl<rhoes> keyPhase;
			private bool tlsRecordEmployed;
			private bool cipherSpecChanged;
			private List<uasit> records;

			public SerializerModel()
			{
				employedTlsRecord = false;
				previousKeyPhase = kfstl<rhoes>.oacfq;
				changeCipherSpecSent = false;
				handshakeRecord = new List<uasit>(InitialCapacity);
			}

			public kfstl<rhoes> previousKeyPhase
			{
				get { return keyPhase; }
				set { keyPhase = value; }
			}

			public bool employedTlsRecord
			{
				get { return tlsRecordEmployed; }
				set { tlsRecordEmployed = value; }
			}

			public bool changeCipherSpecSent
			{
				get { return cipherSpecChanged; }
				set { cipherSpecChanged = value; }
			}

			public bool ShouldSendChangeCipherSpec()
			{
				return !changeCipherSpecSent && employedTlsRecord;
			}

			public List<uasit> handshakeRecord
			{
				get { return records; }
				set { records = value; }
			}
		}
	}
}
