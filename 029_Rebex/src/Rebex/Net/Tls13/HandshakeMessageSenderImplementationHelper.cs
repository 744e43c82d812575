/*
 * Turns a flight of handshake messages into outgoing handshake records on a data flow channel, and
 * carries a SenderState from one flight to the next. The returned function skips internal
 * messages. It sends one change cipher spec record once a handshake record has gone out. When the
 * flight's keys differ from the previous flight's keys, it attaches them to the last message. Send
 * tasks are not awaited here; they are collected in SenderState.PendingTasks, which is cleared at
 * the start of each flight.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Rebex.Net.Tls13 {

	//
	// Contains implementation of the HandshakeMessageSender.
	//

	internal static class HandshakeMessageSenderImplementationHelper {

		public static Func<CompleteFlightValue, SenderState, Ret<SenderState, Result<CompleteFlightValue>>>
		HandshakeFragmentSender(
			DataFlowChannel dataFlowChannel) {
			if (dataFlowChannel == null)
				throw new ArgumentNullException(nameof(dataFlowChannel));

			return (flight, state) =>
			{
				SenderState senderState = state;
				if (state == null) {
					senderState = new SenderState();
				}

				// Tasks from a previous flight are dropped here, so the list only holds the sends
				// of the current flight.
				senderState.PendingTasks.Clear();
				bool keysChanged = KeysChanged(flight.Keys, senderState.LastKeys);

				int count = flight.ClientMessages.Count;
				for (int i = 0; i < count; i++) {
					FlightEntry entry = flight.ClientMessages[i];
					if (entry.Message.IsInternal)
						continue;

					Optional<KeySet> keys = entry.Keys;
					entry.Freeze();
					HandshakeMessage message = entry.Message;
					// IsLast counts internal entries too, so if the final entry is internal, no
					// record carries the new keys and the separate switch below runs instead.
					bool isLast = IsLast(count, i);
					Optional<KeySet> nextKeys = isLast && keysChanged ? flight.Keys : Optional<KeySet>.None;

					// Nothing is sent before the first handshake record. The change cipher spec
					// goes out just before the second handshake record sent with this state, even
					// if that record is in a later flight, and never again after that.
					SendChangeCipherSpec(dataFlowChannel, senderState);
					Task<int> sendTask = dataFlowChannel.SendAsync(
						new OutgoingRecord(message.Data, ContentType.Handshake, entry, !senderState.HandshakeStarted),
						keys,
						nextKeys);
					senderState.PendingTasks.Add(sendTask);
					senderState.HandshakeStarted = true;

					// The new keys travel with this record, so clearing the flag stops a second
					// key switch below.
					if (isLast)
						keysChanged = false;
				}

				if (keysChanged) {
					Task switchTask = dataFlowChannel.SwitchKeysAsync(flight.Keys);
					senderState.PendingTasks.Add(switchTask);
				}

				senderState.LastKeys = flight.Keys;
				return Ret.Create<Result<CompleteFlightValue>, SenderState>(senderState, Result.Success<CompleteFlightValue>(flight));
			};

		}

		#region Private methods


		private static void SendChangeCipherSpec(DataFlowChannel dataFlowChannel, SenderState state) {
			if (!state.NeedsChangeCipherSpec())
				return;

			Task<int> sendTask = dataFlowChannel.SendAsync(
				new OutgoingRecord((ArraySegment<byte>)ChangeCipherSpec.Instance.Payload, ContentType.ChangeCipherSpec),
				Optional<KeySet>.None,
				Optional<KeySet>.None);
			state.PendingTasks.Add(sendTask);
			state.ChangeCipherSpecSent = true;
		}


		private static bool KeysChanged(Optional<KeySet> keys, Optional<KeySet> lastKeys) {
			return !keys.ValueEquals(lastKeys);
		}


		private static bool IsLast(int count, int index) {
			return index == count - 1;
		}


		#endregion


		public class SenderState {

			private const int InitialTaskCapacity = 8;

			public SenderState() {
				HandshakeStarted = false;
				LastKeys = Optional<KeySet>.None;
				ChangeCipherSpecSent = false;
				PendingTasks = new List<Task>(InitialTaskCapacity);
			}

			public Optional<KeySet> LastKeys { get; set; }

			public bool HandshakeStarted { get; set; }

			public bool ChangeCipherSpecSent { get; set; }

			public bool NeedsChangeCipherSpec() {
				return !ChangeCipherSpecSent && HandshakeStarted;
			}

			public List<Task> PendingTasks { get; set; }
		}
	}
}
