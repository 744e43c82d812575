/*
 * Builds the step function that runs each incoming handshake message through the handshake state
 * machine. GetHandshakeProducer first checks that the initial state accepts the Initial transition
 * message. It then returns a closure that applies a message to the current state, or to the
 * initial state on the first call, and checks the resulting transition with the
 * StateChangeHandler. The closure keeps chaining: a move to another state is fed back as a
 * TransitionMessage, and a self-transition with one internal output feeds that output back. It
 * stops on the first error or when nothing is pending, returning the reached state and the last
 * result.
 */
using System;
using HandshakeStage = global::snsrg.HandshakeStage;

namespace Rebex.Net.Tls
{
	internal static class TlsClientHandshakeProducer
	{
		public const string HandshakeStateBadTransition = "Handshake transition is not allowed: Initial state {0} - target state {1} - message {2}.";

		public static Func<HandshakeMessage, HandshakeState, StepResult<HandshakeState, Result<HandshakeTransition>>> GetHandshakeProducer(
			HandshakeState initialState, States handshakeModel, StateChangeHandler handshakeStateMachineDescriptor)
		{
			if (initialState == null)
			{
				throw new ArgumentNullException(nameof(initialState));
			}

			if (handshakeStateMachineDescriptor == null)
			{
				throw new ArgumentNullException(nameof(handshakeStateMachineDescriptor));
			}

			// Run at construction, so an initial state that rejects the Initial message fails here
			// with ArgumentException instead of on the first message.
			var initialResult = initialState.Process(TransitionMessage.Initial);

			if (initialResult.IsError)
			{
				throw new ArgumentException(initialResult.Error.Message, nameof(initialState));
			}

			return (message, handshakeState) =>
			{
				var currentState = handshakeState ?? initialState;
				Optional<HandshakeMessage> pendingMessage = message;
				// Placeholder error with no exception; the do loop always runs once and replaces
				// it.
				var result = NoTransition;

				do
				{
					var input = pendingMessage.GetValue();
					result = input.ApplyTo(currentState);

					if (result.IsError)
					{
						currentState = EnterErrorState(result.Error, handshakeModel, currentState);
					}
					else
					{
						var transition = result.Value;
						var targetState = transition.TargetState;

						// A transition the descriptor rejects becomes an error and moves the
						// current state, not the target one, into the error state.
						if (!handshakeStateMachineDescriptor.IsAllowed(currentState, targetState, input))
						{
							result = CreateBadTransitionResult(currentState, targetState, input);
							currentState = EnterErrorState(result.Error, handshakeModel, currentState);
						}
						else if (!targetState.Equals(currentState))
						{
							// Moving to another state is fed back as a TransitionMessage, so the
							// new state processes that transition on the next iteration.
							pendingMessage = new TransitionMessage(transition);
							currentState = targetState;
						}
						else
						{
							// Staying in the same state: only a single internal output is looped
							// back as input; anything else ends the loop.
							var outputs = transition.Outputs;

							if (outputs.IsSingle && outputs.Single.Message.IsInternal)
							{
								pendingMessage = outputs.Single.Message;
							}
							else
							{
								pendingMessage = Optional<HandshakeMessage>.None;
							}

							currentState = targetState;
						}
					}
				} while (pendingMessage.HasValue && result.IsSuccess);

				return StepResult.FromSingle(currentState, result);
			};
		}

		private static HandshakeState EnterErrorState(ErrorInfo error, States handshakeModel, HandshakeState state)
		{
			// Closed and Failed states are returned unchanged, so a later error does not move
			// them.
			if (state.Kind == HandshakeStateKind.Closed || state.Kind == HandshakeStateKind.Failed)
			{
				return state;
			}

			// A state still in the Initial stage goes to Aborted; any later stage goes to Failed.
			var errorState = state.Stage != HandshakeStage.Initial
				? handshakeModel.GetState(state, HandshakeStateKind.Failed)
				: handshakeModel.GetState(state, HandshakeStateKind.Aborted);

			// The error state processes a transition to itself before it is returned.
			errorState.Process(new TransitionMessage(new HandshakeTransition(errorState)));
			return errorState;
		}

		public static bool ShouldProcess(Result<HandshakeMessage> result, HandshakeContext context)
		{
			// Errors are always processed; successful messages are processed only when their kind
			// is not MessageKind.None.
			return result.Match(
				error => true,
				message => message.Info.Kind != MessageKind.None);
		}

		private static Result<HandshakeTransition> CreateBadTransitionResult(HandshakeState initialState, HandshakeState targetState, HandshakeMessage message)
		{
			return Result.Failure<HandshakeTransition>(ErrorInfo.Create(new TlsException(StringUtil.Format(
				HandshakeStateBadTransition, initialState.Kind, targetState.Kind, message.GetMessageType()))));
		}

		private static readonly Result<HandshakeTransition> NoTransition =
			new Result<HandshakeTransition>(ErrorInfo.Create(Optional<Exception>.None));
	}
}
