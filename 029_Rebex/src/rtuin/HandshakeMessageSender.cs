/*
 * Sends the handshake messages of each transition through a dbsmm channel. A SendState carries
 * over between steps and tracks the keys in use and whether a handshake message and the
 * change-cipher-spec record have gone out. CreateSendStep returns a delegate over SendStepClosure.
 * Each call takes a gpzho and the previous SendState, creating one when that is null, and queues a
 * send task for each part whose rpckn.ckaqe is false. When the transition's mwaxz keys differ from
 * the current ones, the last message carries them as its next keys; if that message is skipped,
 * psjgq is called instead.
 */
using Rebex;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace rtuin {
    /// <summary>
    /// Sends handshake messages, change-cipher-spec data and key changes.
    /// </summary>
    internal static class HandshakeMessageSender {
        /// <summary>
        /// Accumulates the state of sending across the handshake steps.
        /// </summary>
        public class SendState {
            private const int InitialCapacity = 8;
            private sdrnp<mcpgd> currentKeys;
            private bool handshakeMessageSent;
            private bool changeCipherSpecSent;
            private System.Collections.Generic.List<System.Threading.Tasks.Task> pendingSends;

            public SendState() {
                HandshakeMessageSent = false;
                CurrentKeys = sdrnp<mcpgd>.biami;
                ChangeCipherSpecSent = false;
                PendingSends = new System.Collections.Generic.List<System.Threading.Tasks.Task>(8);
            }

            public sdrnp<mcpgd> CurrentKeys {
                get {
                    return currentKeys;
                }
                set {
                    currentKeys = value;
                }
            }

            public bool HandshakeMessageSent {
                get {
                    return handshakeMessageSent;
                }
                set {
                    handshakeMessageSent = value;
                }
            }

            public bool ChangeCipherSpecSent {
                get {
                    return changeCipherSpecSent;
                }
                set {
                    changeCipherSpecSent = value;
                }
            }

            /// <summary>
            /// True only between the first handshake message and the change-cipher-spec send: false
            /// on a new state, true after one message, and false for good once
            /// SendChangeCipherSpecIfNeeded has run.
            /// </summary>
            public bool NeedsChangeCipherSpec() {
                return !ChangeCipherSpecSent && HandshakeMessageSent;
            }

            /// <summary>
            /// Send tasks started in the current step. They are cleared at the start of each step.
            /// </summary>
            public System.Collections.Generic.List<System.Threading.Tasks.Task> PendingSends {
                get {
                    return pendingSends;
                }
                set {
                    pendingSends = value;
                }
            }
        }

        private sealed class SendStepClosure {
            public dbsmm Channel;

            public SendStepClosure() {
            }

            public zxjrf<HandshakeMessageSender.SendState, slddj<gpzho>> Invoke(gpzho transition, HandshakeMessageSender.SendState previous) {
                HandshakeMessageSender.SendState state = previous != null ? previous : new HandshakeMessageSender.SendState();
                // Cleared at the start of each step, so PendingSends lists only the tasks started
                // by this call.
                state.PendingSends.Clear();
                // Compared with the keys recorded at the end of the previous step, which are
                // sdrnp<mcpgd>.biami on a new state.
                bool keysChanged = HandshakeMessageSender.KeysChanged(transition.mwaxz, state.CurrentKeys);
                vsgro<hzxco> parts = transition.nkojr;
                int count = parts.mohig;
                for (int i = 0; i < count; i++) {
                    hzxco part = transition.nkojr[i];
                    if (part.rpckn.ckaqe) {
                        continue;
                    }
                    sdrnp<mcpgd> keys = part.cnmob;
                    part.liiax();
                    zldxg message = part.rpckn;
                    bool isLast = HandshakeMessageSender.IsLast(count, i);
                    // Only the final index can carry new keys: with 3 parts and changed keys,
                    // indexes 0 and 1 get biami and index 2 gets mwaxz.
                    sdrnp<mcpgd> nextKeys = isLast && keysChanged ? transition.mwaxz : sdrnp<mcpgd>.biami;
                    // Runs before each send, so change-cipher-spec goes out just ahead of the
                    // first message sent after an earlier handshake message, and at most once per
                    // state.
                    HandshakeMessageSender.SendChangeCipherSpecIfNeeded(Channel, state);
                    // The last vogod argument is true only for the first handshake message sent
                    // over this state's lifetime.
                    System.Threading.Tasks.Task<int> sendTask = Channel.syayg(new vogod(message.tiffh, lqlmn.Handshake, (sdrnp<object>)(object)part, !state.HandshakeMessageSent), keys, nextKeys);
                    state.PendingSends.Add(sendTask);
                    state.HandshakeMessageSent = true;
                    if (isLast) {
                        keysChanged = false;
                    }
                }
                // Still true only when the final part was skipped or there were no parts, so the
                // key change is sent on its own.
                if (keysChanged) {
                    System.Threading.Tasks.Task keysTask = Channel.psjgq(transition.mwaxz);
                    state.PendingSends.Add(keysTask);
                }
                // Recorded on every call so the next step compares against this transition's keys.
                state.CurrentKeys = transition.mwaxz;
                return souvs.xwsdp<slddj<gpzho>, HandshakeMessageSender.SendState>(state, yzfbq.utuyr<gpzho>(transition));
            }
        }

        /// <summary>
        /// Sends the handshake messages of each transition, the change-cipher-spec data and key changes.
        /// </summary>
        public static System.Func<gpzho, HandshakeMessageSender.SendState, zxjrf<HandshakeMessageSender.SendState, slddj<gpzho>>> CreateSendStep(dbsmm dataFlowChannel) {
            HandshakeMessageSender.SendStepClosure closure = new HandshakeMessageSender.SendStepClosure();
            closure.Channel = dataFlowChannel;
            // The null check follows the field assignment, so a null channel fails at creation.
            if (closure.Channel == null) {
                throw new System.ArgumentNullException("dataFlowChannel");
            }
            return new System.Func<gpzho, HandshakeMessageSender.SendState, zxjrf<HandshakeMessageSender.SendState, slddj<gpzho>>>(closure.Invoke);
        }

        private static void SendChangeCipherSpecIfNeeded(dbsmm channel, HandshakeMessageSender.SendState state) {
            if (!state.NeedsChangeCipherSpec()) {
                return;
            }
            // Sent with biami for both key arguments.
            System.Threading.Tasks.Task<int> sendTask = channel.syayg(new vogod((System.ArraySegment<byte>)dsoqb.tvhyl.agmbo, lqlmn.ChangeCipherSpec), sdrnp<mcpgd>.biami, sdrnp<mcpgd>.biami);
            state.PendingSends.Add(sendTask);
            state.ChangeCipherSpecSent = true;
        }

        private static bool KeysChanged(sdrnp<mcpgd> newKeys, sdrnp<mcpgd> currentKeys) {
            return !newKeys.phbqg(currentKeys);
        }

        private static bool IsLast(int count, int index) {
            return index == count - 1;
        }
    }
}
