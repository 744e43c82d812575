/*
 * Drives a handshake state machine. The returned worker feeds a message to the current state and
 * keeps feeding follow-up messages until none is left or a step fails. A descriptor of permitted
 * transitions checks each successful step, and a rejected or failed step moves the state to a
 * terminal stage through AssumeState. When a step reaches a new state, its flight value is wrapped
 * in a TransitionMessage and fed to that state. When the state is unchanged, an internal first
 * client message is fed instead. The worker returns the state reached, together with the result of
 * the last step.
 */
using EndpointRole = global::velmetor.EndpointRole;
using HandshakeStage = global::ojdnq.HandshakeStage;
using StringHelper = global::Rebex.StringUtil;
namespace Rebex.Net.Tls13
{
    using System;

    internal static class ServerCommonPartStateMachineWorkerHelper
    {
        public const string Msg3 = "Handshake transition is not allowed: Initial state {0} - target state {1} - message {2}.";

        private static readonly Result<CompleteFlightValue> NoTransition =
            new Result<CompleteFlightValue>(TlsError.FromException(Optional<Exception>.None));

        public static Func<HandshakeMessage, HandshakeState, Ret<HandshakeState, Result<CompleteFlightValue>>> ServerCommonPartWorker(
            HandshakeState initialState,
            ITransitionMarker transitionMarker,
            HandshakeStateMachineDescriptor handshakeStateMachineDescriptor)
        {
            if (initialState == null)
                throw new ArgumentNullException(nameof(initialState));
            if (handshakeStateMachineDescriptor == null)
                throw new ArgumentNullException(nameof(handshakeStateMachineDescriptor));

            // The initial state must accept the start message; otherwise construction fails with
            // an ArgumentException carrying that error's message.
            Result<CompleteFlightValue> result = initialState.Transit(TransitionMessage.Start);
            if (result.IsFailure)
                throw new ArgumentException(result.Error.Message, nameof(initialState));

            return (message, state) =>
            {
                // A null state means the first call, which begins from initialState.
                HandshakeState current = state ?? initialState;
                Optional<HandshakeMessage> remainingMessages = message;

                // This is only a starting value; the do loop runs at least once and overwrites it.
                Result<CompleteFlightValue> transitionResult = NoTransition;

                do {
                    HandshakeMessage m = remainingMessages.GetValue();
                    transitionResult = m.Transit(current);

                    if (transitionResult.IsFailure) {
                        current = AssumeState(transitionResult.Error, transitionMarker, current);
                    }
                    else {
                        CompleteFlightValue value = transitionResult.Value;
                        HandshakeState targetState = value.NextState;

                        if (!handshakeStateMachineDescriptor.CanTransit(current, targetState, m)) {
                            transitionResult = GetMessageMappingError(
                                current,
                                targetState,
                                m);

                            // The terminal state is derived from the state before the message, not
                            // from the rejected target.
                            current = AssumeState(transitionResult.Error, transitionMarker, current);
                        }
                        else if (!targetState.Equals(current)) {
                            // Example: a message moves the state from A to B. The next iteration
                            // feeds B a TransitionMessage built from that result, and this repeats
                            // for as long as each step changes the state.
                            remainingMessages = (HandshakeMessage)new TransitionMessage(value);
                            current = targetState;
                        }
                        else {
                            var innerMessages = value.ClientMessages;
                            // Only an internal first message is chained. Any other outcome ends
                            // the loop with a success.
                            if (innerMessages.HasItems && innerMessages.First.Message.IsInternal) {
                                remainingMessages = innerMessages.First.Message;
                                current = targetState;
                            }
                            else {
                                // The state is unchanged at this point, so this assignment keeps
                                // current as it is.
                                remainingMessages = Optional<HandshakeMessage>.None;
                                current = targetState;
                            }
                        }
                    }
                }
                while (remainingMessages.HasValue && transitionResult.IsSuccess);

                return Ret.Create<Result<CompleteFlightValue>, HandshakeState>(current, transitionResult);
            };
        }

        public static bool IsKnownMessage(Result<HandshakeMessage> message, FlowContext context) {
            // Errors count as known, so they are passed on. Only a parsed message whose header
            // kind is Unknown gives false.
            return message.Match<bool>(error => true, m => m.Header.Kind != MessageKind.Unknown);
        }

        #region Private methods

        /// <summary>
        /// Client states end in Failed and server states end in Closed. A state already in either
        /// stage is returned unchanged, so repeated failures do not mark it again. The result of
        /// the terminal transition is ignored.
        /// </summary>
        private static HandshakeState AssumeState(TlsError error, ITransitionMarker transitionMarker, HandshakeState state) {
            if (state.Stage != HandshakeStage.Failed && state.Stage != HandshakeStage.Closed) {
                HandshakeState assumedState = state.Role == EndpointRole.Client
                    ? transitionMarker.Mark(state, HandshakeStage.Failed)
                    : transitionMarker.Mark(state, HandshakeStage.Closed);
                assumedState.Transit(new TransitionMessage(new CompleteFlightValue(assumedState)));
                return assumedState;
            }

            return state;
        }

        /// <summary>
        /// Builds the failure from Msg3, using the source stage, the rejected target stage and the
        /// message type.
        /// </summary>
        private static Result<CompleteFlightValue> GetMessageMappingError(
            HandshakeState initial,
            HandshakeState target,
            HandshakeMessage message) {
            return Result.Failure<CompleteFlightValue>(
                TlsError.FromException(
                    new Tls13HandshakeException(
                        StringHelper.Format(Msg3, initial.Stage, target.Stage, message.GetMessageType()))));
        }

        #endregion
    }
}
