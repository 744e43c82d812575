/*
 * Sends the handshake messages produced by a state transition through the data flow channel and
 * applies key schedule changes in the right order. SendNodeState is carried from one call to the
 * next. It remembers the secrets last applied, whether the first flight went out and whether a
 * ChangeCipherSpec record was sent. It also lists the tasks started during the current call. Send
 * tasks are started but not awaited here; they are collected in LastSendTasks.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rebex.Net.DataFlow;
using Rebex.Net.Tls13.Compatibility.ChangeCipherSpec;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.RecordProtocol;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.DataFlow.Nodes
{
	static class HandshakeSendMessageNode
	{
		/// <summary>
		/// The flag for the first flight and the ChangeCipherSpec flag only ever go from false to
		/// true, so each of them triggers its action once per connection.
		/// </summary>
		public class SendNodeState
		{
			private const int LAST_SEND_TASKS_CAPACITY = 8;

			public SendNodeState()
			{
				FirstFlightCompleted = false;
				Secrets = Optional<KeyScheduleResultBase>.None;
				CipherSpecAlreadySent = false;
				LastSendTasks = new List<Task>(LAST_SEND_TASKS_CAPACITY);
			}

			public Optional<KeyScheduleResultBase> Secrets { get; set; }
			public bool FirstFlightCompleted { get; set; }
			public bool CipherSpecAlreadySent { get; set; }

			// send VELRANEX in case of middlebox compatibility mode (see RFC:8446#section-5)
			public bool ShouldSendChangeCipherSpec()
			{
				// For example, the first message goes out with FirstFlightCompleted still false,
				// so no ChangeCipherSpec is sent; before the next real message it is sent once,
				// and never again.
				return !CipherSpecAlreadySent && FirstFlightCompleted;
			}

			public List<Task> LastSendTasks { get; set; }
		}
		public static Func<HandshakeTransitionResult, SendNodeState, TransformFuncResultPair<SendNodeState, Tls13Result<HandshakeTransitionResult>>> SendMessagesFunc(ITlsDataFlowChannel dataFlowChannel)
		{
			if (dataFlowChannel == null)
				throw new ArgumentNullException("dataFlowChannel");
			
			return delegate(HandshakeTransitionResult htr, SendNodeState state)
			{
				// LastSendTasks is cleared at the start of each call, so it only holds tasks from
				// the current call.
				var stateNode = (state ?? new SendNodeState());
				stateNode.LastSendTasks.Clear();
				bool tlsSecretSecretsChanged = secretsChanged(htr.LastSeenTlsSecretsInState, stateNode.Secrets);

				int length = htr.OutputMessages.Count;
				for (int i = 0; i < length; i++)
				{
					var item = htr.OutputMessages[i];
					// Pseudo-messages are internal to the state machine and are never written to
					// the channel.
					if (!item.HandshakeMessage.IsPseudoMessage)
					{
						var keySchedule = item.KeySchedule;
						item.NotifyKeyScheduleAdopted();
						var hsMessage = item.HandshakeMessage;
						var lastMessage = isLastMessage(length, i);
						// New secrets go only with the last output message, so every earlier
						// message in the batch is sent under the old keys.
						var messageKeyScheduleOpt = lastMessage && tlsSecretSecretsChanged ? htr.LastSeenTlsSecretsInState : Optional<KeyScheduleResultBase>.None;
						trySendChangeCipherStateAsync(dataFlowChannel, stateNode);
						// The final flag is true only for messages sent before the first flight is
						// complete.
						var sendTask = dataFlowChannel.SendAsync(new SendDataInfo(hsMessage.RawData, ContentType.Handshake, item, !stateNode.FirstFlightCompleted), keySchedule, messageKeyScheduleOpt);
						stateNode.LastSendTasks.Add(sendTask);
						stateNode.FirstFlightCompleted = true;
						// the message AdvanceClient or AdvanceServer message which can trigger secret change.
						if (lastMessage)
						{
							tlsSecretSecretsChanged = false;
						}
					}
				}

				// The change is still pending when no real message carried it, for example when
				// the batch was empty or ended with a pseudo-message. It is then applied by a
				// separate call.
				if (tlsSecretSecretsChanged)
				{
					Task changeSecretsTask = dataFlowChannel.ChangeSecrets(htr.LastSeenTlsSecretsInState);
					stateNode.LastSendTasks.Add(changeSecretsTask);
				}
				
				// update secrets
				stateNode.Secrets = htr.LastSeenTlsSecretsInState;

				return TransformFuncResultPair.MakeResult(stateNode, htr.ToTls13Result());
			};
		}
		private static void trySendChangeCipherStateAsync(ITlsDataFlowChannel dataFlowChannel, SendNodeState state)
		{
			if (!state.ShouldSendChangeCipherSpec())
				return;

			Task<int> velranexSendTask = dataFlowChannel.SendAsync(new SendDataInfo(ChangeCipherSpec.Instance.RawData, ContentType.ChangeCipherSpec), Optional<KeyScheduleResultBase>.None, Optional<KeyScheduleResultBase>.None);
			state.LastSendTasks.Add(velranexSendTask);
			state.CipherSpecAlreadySent = true;
		}

		/// <summary>
		/// Compares the secrets seen in the transition result with those stored in the node state
		/// using Equals, so a change from None to Some also counts.
		/// </summary>
		private static bool secretsChanged(Optional<KeyScheduleResultBase> nextStateLastTlsSecrets, Optional<KeyScheduleResultBase> secrets)
		{
			// it is ok to pass null KeySchedule but not to ChangeSecrets - it is not ok even during transition, there are messages that expect certain key set before any transition occurs (for example ServerHello)
			return !nextStateLastTlsSecrets.Equals(secrets);
		}

		/// <summary>
		/// For 3 messages only index 2 is the last.
		/// </summary>
		private static bool isLastMessage(int messagesCount, int index)
		{
			return index == messagesCount - 1;
		}
	}
}
