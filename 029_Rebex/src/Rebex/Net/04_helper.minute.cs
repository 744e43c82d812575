using System;
using Rebex;
using HandshakePhase = global::Rebex.Networking.Internal.HandshakePhase;

namespace Rebex.Net
{

    /// <summary>
    /// Represents an available set of state machine transitions driven by incoming handshake messages.
    /// </summary>
    static class ClientTransitions
    {
        /// <summary>
        /// Exception message for a rejected transition.
        /// </summary>
        public const string NotAllowedFmt = "Handshake transition is not allowed: Initial state {0} - target state {1} - message {2}.";

        /// <summary>
        /// This is a shared failure with no exception, used only as a starting value before the
        /// first message is applied.
        /// </summary>
        private static readonly Result<Transition> NoTransition = new Result<Transition>(Failure.Create(Maybe<Exception>.None));

        /// <summary>
        /// Func returning the resulting state and the transition produced by the processed message.
        /// </summary>
        /// <param name="initialState">The initial state.</param>
        /// <param name="stateFactory">The factory creating failed states.</param>
        /// <param name="handshakeStateMachineDescriptor">The descriptor of state machine providing rules for transition.</param>
        /// <returns>Func returning the state transition.</returns>
        public static Func<HandshakeMessage, HandshakeState, StepResult<HandshakeState, Result<Transition>>> ClientStateTransition(HandshakeState initialState, HandshakeStateFactory stateFactory, HandshakeStateMachineDescriptor handshakeStateMachineDescriptor)
        {
            if (initialState == null) { throw new ArgumentNullException(nameof(initialState)); }
            if (handshakeStateMachineDescriptor == null) { throw new ArgumentNullException(nameof(handshakeStateMachineDescriptor)); }

            // The initial state is checked once, when the transition function is built, by sending
            // it the start message; a state that rejects it makes this method throw.
            var initial = initialState.Process(TransitionMessage.Start);
            if (initial.IsFailure) { throw new ArgumentException(initial.Failure.Message, nameof(initialState)); }

            return (message, prevState) =>
            {
                // On the first call there is no previous state, so the configured initial state is
                // used.
                HandshakeState intermediate = prevState ?? initialState;
                Maybe<HandshakeMessage> pending = message;
                Result<Transition> result = NoTransition;

                // One incoming message can lead to a chain of internal steps. Each accepted state
                // change, or each internal outgoing message, is fed back in until nothing is
                // pending or a step fails.
                do
                {
                    HandshakeMessage currentMessage = pending.GetValue();
                    result = currentMessage.ApplyTo(intermediate);

                    intermediate = result.Match(
                        failure => EnterFailedState(failure, stateFactory, intermediate),
                        transition =>
                        {
                            HandshakeState target = transition.Target;

                            // A transition that the message itself allowed can still be refused by
                            // the descriptor's rules. The failed state is then built from the
                            // current state, not the target one.
                            if (!handshakeStateMachineDescriptor.CanTransit(intermediate, target, currentMessage))
                            {
                                result = CreateNotAllowedResult(intermediate, target, currentMessage);
                                return EnterFailedState(result.Failure, stateFactory, intermediate);
                            }

                            // A change of state is itself sent back through the loop as a
                            // transition message, so the new state gets to process its own entry.
                            if (!target.Equals(intermediate))
                            {
                                pending = new TransitionMessage(transition);
                                return target;
                            }

                            // When the state does not change, only the first internal outgoing
                            // message is processed next; messages that are not internal are left
                            // for sending.
                            OutgoingMessage internalMessage = transition.Outgoing.Find(item => item.Message.IsInternal);
                            if (internalMessage != null)
                            {
                                pending = internalMessage.Message;
                                return target;
                            }

                            pending = Maybe<HandshakeMessage>.None;
                            return target;
                        });
                }
                while (pending.HasValue && result.IsSuccess);

                return StepResult.Single<Result<Transition>, HandshakeState>(intermediate, result);
            };

        }

        private static HandshakeState EnterFailedState(Failure failure, HandshakeStateFactory stateFactory, HandshakeState state)
        {
            // Closed or failed states are returned unchanged, so a second failure does not replace
            // the first.
            if (state.Status == HandshakeStatus.Closed || state.Status == HandshakeStatus.Failed)
            {
                return state;
            }

            HandshakeState failedState;
            // A failure in the initial phase counts as a rejection; in any later phase it counts
            // as a failure.
            if (state.Phase != HandshakePhase.Initial)
            {
                failedState = stateFactory.Create(state, HandshakeStatus.Failed);
            }
            else
            {
                failedState = stateFactory.Create(state, HandshakeStatus.Rejected);
            }

            // The failed state receives a transition to itself so it can run its own entry
            // handling before it is returned.
            failedState.Process(new TransitionMessage(new Transition(failedState)));
            return failedState;
        }

        /// <summary>
        /// Determines whether the specified message is to be processed by the state machine.
        /// </summary>
        /// <param name="message">The message to verify.</param>
        /// <param name="context">Current flow context.</param>
        /// <returns><c>true</c> for failures and messages other than requests for more data; otherwise, <c>false</c>.</returns>
        public static bool IsStateMachineInput(Result<HandshakeMessage> message, FlowContext context)
        {
            // Requests for more data are kept out of the state machine, but failures always reach
            // it.
            return message.Match(
                failure => true,
                value => value.Descriptor.Kind != HandshakeMessageKind.MoreDataNeeded);
        }

        private static Result<Transition> CreateNotAllowedResult(HandshakeState initialState, HandshakeState targetState, HandshakeMessage message)
        {
            string warning = TextHelper.Format(NotAllowedFmt, initialState.Status, targetState.Status, message.GetMessageType());
            return Results.Fail<Transition>(Failure.Create(new TransitionCompatibilityException(warning)));
        }
    }
}
