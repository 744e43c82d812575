/*
 * Sends the outgoing handshake messages of each state-machine transition over a DataFlowChannel
 * and tracks what has been sent. The returned closure keeps a HandshakeMessagesDataState across
 * calls. On each call it clears the task list, skips internal messages, and sends one
 * ChangeCipherSpec packet before the first message that follows an earlier sent message. When the
 * transition's cipher settings differ from the previous transition's, the new settings are
 * attached to the last outgoing message. If no sent message carries that change, a separate
 * ChangeCipherAsync call applies it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rebex;
using TlsContentType = global::Rebex.Networking.Internal.TlsContentType;

namespace Rebex.Net
{
    /// <summary>
    /// Provides internal actions sending handshake messages.
    /// </summary>
    static class HandshakeSendActions
    {
        /// <summary>
        /// Returns an action sending the outgoing handshake messages of a transition over the data flow channel.
        /// </summary>
        /// <param name="dataFlowChannel">A channel sending the encoded data.</param>
        /// <returns>An action taking a transition and the current send state, sending the outgoing messages and returning the new send state.</returns>
        public static Func<Transition, HandshakeMessagesDataState, StepResult<HandshakeMessagesDataState, Result<Transition>>> HandshakeDataFlowAction(DataFlowChannel dataFlowChannel)
        {
            if (dataFlowChannel == null) { throw new ArgumentNullException(nameof(dataFlowChannel)); }

            return (transition, prevState) =>
            {
                HandshakeMessagesDataState current = prevState ?? new HandshakeMessagesDataState();
                // SendTasks holds only the tasks started by this call, because the list is reused
                // from the previous state.
                current.SendTasks.Clear();

                // A change is pending when this transition's settings are not SameAs those
                // recorded after the previous call; on the first call the recorded settings are
                // None.
                bool cipherChangePending = IsCipherChange(transition.CipherSettings, current.LastCipherSettings);
                int count = transition.Outgoing.Count;

                for (int i = 0; i < count; i++)
                {
                    OutgoingMessage outgoing = transition.Outgoing[i];
                    // Internal messages are meant for the state machine and are never written to
                    // the channel.
                    if (outgoing.Message.IsInternal)
                    {
                        continue;
                    }

                    // The message's own settings are read before MarkSent is called.
                    Maybe<CipherSettings> settingsBefore = outgoing.CipherSettings;
                    outgoing.MarkSent();
                    HandshakeMessage message = outgoing.Message;
                    // isLast compares against the full count, internal messages included, so if
                    // the final entry is internal no sent message carries the new settings and the
                    // change falls to the ChangeCipherAsync call below.
                    bool isLast = IsLast(count, i);

                    Maybe<CipherSettings> settingsAfter = isLast && cipherChangePending
                        ? transition.CipherSettings
                        : Maybe<CipherSettings>.None;

                    // Runs before every message but sends at most once per state: only after an
                    // earlier message was sent and while ChangeCipherSpecSent is false.
                    SendChangeCipherSpec(dataFlowChannel, current);

                    //send to data flow channel
                    Task<int> asyncResult = dataFlowChannel.SendAsync(
                                     new DataPacket(message.Bytes, TlsContentType.Handshake, outgoing, !current.MessageSent),
                                     settingsBefore,
                                     settingsAfter);
                    current.SendTasks.Add(asyncResult);
                    // The packet's final flag, !MessageSent, is true only for the first message
                    // ever sent through this state; setting MessageSent here also lets the
                    // ChangeCipherSpec check fire before the next message.
                    current.MessageSent = true;

                    if (isLast)
                    {
                        cipherChangePending = false;
                    }
                }

                // Also reached when the transition has no outgoing messages or only internal ones.
                if (cipherChangePending)
                {
                    Task changeTask = dataFlowChannel.ChangeCipherAsync(transition.CipherSettings);
                    current.SendTasks.Add(changeTask);
                }

                // Recorded even when unchanged, so the next transition is compared with this one.
                current.LastCipherSettings = transition.CipherSettings;

                return StepResult.Single<Result<Transition>, HandshakeMessagesDataState>(current, Results.Success(transition));
            };
        }

        private static void SendChangeCipherSpec(DataFlowChannel dataFlowChannel, HandshakeMessagesDataState current)
        {
            if (!current.NeedsChangeCipherSpec())
            {
                return;
            }

            Task<int> asyncResult = dataFlowChannel.SendAsync(
                             new DataPacket(TlsMessages.ChangeCipherSpec.Payload, TlsContentType.ChangeCipherSpec),
                             Maybe<CipherSettings>.None,
                             Maybe<CipherSettings>.None);
            current.SendTasks.Add(asyncResult);
            current.ChangeCipherSpecSent = true;
        }

        private static bool IsCipherChange(Maybe<CipherSettings> settings, Maybe<CipherSettings> lastSettings)
        {
            return !settings.SameAs(lastSettings);
        }

        private static bool IsLast(int count, int index)
        {
            return index == count - 1;
        }

        /// <summary>
        /// Represents the accumulated state of sent handshake messages.
        /// </summary>
        public class HandshakeMessagesDataState
        {
            /// <summary>
            /// This is only the starting capacity; the list grows if more tasks are started in a
            /// call.
            /// </summary>
            private const int InitialTaskCapacity = 8;

            public HandshakeMessagesDataState()
            {
                MessageSent = false;
                LastCipherSettings = Maybe<CipherSettings>.None;
                ChangeCipherSpecSent = false;
                SendTasks = new List<Task>(InitialTaskCapacity);
            }

            public Maybe<CipherSettings> LastCipherSettings { get; set; }

            public bool MessageSent { get; set; }

            public bool ChangeCipherSpecSent { get; set; }

            public bool NeedsChangeCipherSpec()
            {
                return !ChangeCipherSpecSent && MessageSent;
            }

            public List<Task> SendTasks { get; set; }
        }
    }
}
