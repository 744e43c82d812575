/*
 * Turns handshake transitions into outgoing records on a data flow channel. GetFlightsProducer
 * returns a step function that takes a transition and the FlightState from the previous step, and
 * returns the updated state with the transition passed through as a success. Outputs that are not
 * internal are sent in order as handshake records. A single ChangeCipherSpec record goes out
 * before the first output sent after any handshake message. A change of write keys is attached to
 * the last output or applied separately. FlightState is the only memory between calls, and its
 * PendingTasks list holds just the tasks started in the current step.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Rebex.Net.Tls
{
    /// <summary>
    /// Helper class generating messages to be sent.
    /// </summary>
    internal static class TlsClientFlightsProducer
    {
        #region Methods

        public static Func<HandshakeTransition, FlightState, StepResult<FlightState, Result<HandshakeTransition>>>
            GetFlightsProducer(DataFlowChannel dataFlowChannel)
        {
            if (dataFlowChannel == null)
            {
                throw new ArgumentNullException(nameof(dataFlowChannel));
            }

            return (transition, state) =>
            {
                // State is null on the first step, so a fresh FlightState starts with no keys and
                // nothing sent; the task list is cleared so it holds only this step's sends.
                var flightState = state ?? new FlightState();
                flightState.PendingTasks.Clear();

                // Compared once against the keys left by the previous step; the flag is cleared
                // after the last output so the key change is applied once, either with that record
                // or by ChangeKeys below.
                bool keysChanged = KeysChanged(transition.WriteKeys, flightState.CurrentKeys);
                int count = transition.Outputs.Count;

                for (int index = 0; index < count; index++)
                {
                    var output = transition.Outputs[index];

                    // Internal outputs never reach the channel but still count toward count, so if
                    // the last output is internal no record carries nextKeys and the ChangeKeys
                    // call below applies the change instead.
                    if (output.Message.IsInternal)
                    {
                        continue;
                    }

                    var keys = output.Keys;
                    output.Prepare();
                    var message = output.Message;
                    bool isLast = IsLast(count, index);
                    // Only the final output carries the new keys; with three outputs and changed
                    // keys, indexes 0 and 1 pass None and index 2 passes transition.WriteKeys.
                    var nextKeys = isLast && keysChanged ? transition.WriteKeys : Optional<TrafficKeys>.None;

                    // Checked before every output, so the ChangeCipherSpec record is queued ahead
                    // of any handshake record once a handshake message has gone out, even in an
                    // earlier step.
                    SendChangeCipherSpecIfNeeded(dataFlowChannel, flightState);

                    var senderTask = dataFlowChannel.Send(
                        new OutgoingRecord(message.Data, ContentType.Handshake, (object)output, !flightState.HandshakeMessageSent),
                        keys, nextKeys);
                    flightState.PendingTasks.Add(senderTask);
                    flightState.HandshakeMessageSent = true;

                    if (isLast)
                    {
                        keysChanged = false;
                    }
                }

                // Still set when no record took the new keys, for example when there are zero
                // outputs or the last one is internal.
                if (keysChanged)
                {
                    var keyChangeTask = dataFlowChannel.ChangeKeys(transition.WriteKeys);
                    flightState.PendingTasks.Add(keyChangeTask);
                }

                // Stored so the next step compares its WriteKeys against these.
                flightState.CurrentKeys = transition.WriteKeys;

                return StepResult.FromSingle(flightState, Result.Success(transition));
            };
        }

        /// <summary>
        /// Sends with no current or next keys, then marks the record as sent so it goes out at most
        /// once per FlightState.
        /// </summary>
        private static void SendChangeCipherSpecIfNeeded(DataFlowChannel dataFlowChannel, FlightState state)
        {
            if (!state.ShouldSendChangeCipherSpec())
            {
                return;
            }

            var senderTask = dataFlowChannel.Send(
                new OutgoingRecord((ArraySegment<byte>)ChangeCipherSpecMessage.Instance.Payload, ContentType.ChangeCipherSpec),
                Optional<TrafficKeys>.None, Optional<TrafficKeys>.None);
            state.PendingTasks.Add(senderTask);
            state.ChangeCipherSpecSent = true;
        }

        private static bool KeysChanged(Optional<TrafficKeys> newKeys, Optional<TrafficKeys> currentKeys)
        {
            return !newKeys.IsSameAs(currentKeys);
        }

        private static bool IsLast(int count, int index)
        {
            // With count 3 only index 2 is last; with count 0 the loop never calls this.
            return index == count - 1;
        }

        public class FlightState
        {
            private const int InitialTaskCapacity = 8;

            public FlightState()
            {
                HandshakeMessageSent = false;
                CurrentKeys = Optional<TrafficKeys>.None;
                ChangeCipherSpecSent = false;
                PendingTasks = new List<Task>(InitialTaskCapacity);
            }

            public Optional<TrafficKeys> CurrentKeys { get; set; }

            public bool HandshakeMessageSent { get; set; }

            public bool ChangeCipherSpecSent { get; set; }

            /// <summary>
            /// True only after a handshake message was sent and before ChangeCipherSpec was sent.
            /// </summary>
            public bool ShouldSendChangeCipherSpec()
            {
                return !ChangeCipherSpecSent && HandshakeMessageSent;
            }

            public List<Task> PendingTasks { get; set; }
        }

        #endregion
    }
}
