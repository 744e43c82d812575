/*
 * Runs one handshake message through the connection state machine and returns the state reached
 * together with the last transition result. ProcessMessageFunc starts the initial state once by
 * sending it an entry pseudo-message, then builds a delegate that triggers transitions in a loop.
 * Each allowed change of state is followed by an entry pseudo-message to the new state, and a
 * single pseudo-message output is fed back in, until a transition produces real output or fails. A
 * failed or disallowed transition moves the connection into the disconnected state for its role.
 */
using System;
using Rebex.Net.DataFlow;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.DataFlow.Nodes
{
	static class HandshakeProcessMessageNode
	{
		/// <summary>
		/// The placeholders are, in order, the current state id, the target state id and the
		/// message name.
		/// </summary>
		public const string HANDSHAKE_INVALID_TRANSITION_ERROR = "Handshake transition is not allowed: Initial state {0} - target state {1} - message {2}.";

		/// <summary>
		/// Starting value for the loop result; the loop body runs at least once, so the value is
		/// always replaced before it is returned.
		/// </summary>
		private static readonly Tls13Result<HandshakeTransitionResult> DEFAULT_TLS13_HANDSHAKE_RESULT = new Tls13Result<HandshakeTransitionResult>(Tls13Error.CreateInternalServerErrorAlert(Optional<Exception>.None));

		// holding initial connection state
		public static  Func<HandshakeMessageBase, IHandshakeConnectionState, TransformFuncResultPair<IHandshakeConnectionState, Tls13Result<HandshakeTransitionResult>>> ProcessMessageFunc(IHandshakeConnectionState initialState, IHandshakeConnectionStateFactory connectionStateFactory, IHandshakeStateMachineDescriptor handshakeStateMachineDescriptor)
		{
			if (initialState == null)
				throw new ArgumentNullException("initialState");

			if (handshakeStateMachineDescriptor == null)
				throw new ArgumentNullException("handshakeStateMachineDescriptor");
			
			// we need to initialize connection state as it might need to do some stuff before any transition occurs
			// for example, client may need to send ClientHello after constructing the connection state
			Tls13Result<HandshakeTransitionResult> initializationResult = initialState.HandleMessage( EntryNewStatePseudoMessage.Empty);

			// Setup fails here if the initial state cannot handle its entry message, before any
			// delegate is returned.
			if (initializationResult.HasError)
				throw new ArgumentException("initialState",initializationResult.Error.Message);
			
			return delegate(HandshakeMessageBase message, IHandshakeConnectionState lastState)
			{
				// On the first call there is no earlier state, so the already started initial
				// state is used.
				var currentState = lastState ?? initialState;
				Optional<HandshakeMessageBase> toBeProcessedMessage = message;
				var lastResult = DEFAULT_TLS13_HANDSHAKE_RESULT;

				do
				{
					var unwrappedMessage = toBeProcessedMessage.UnsafeGetValue();
					lastResult = unwrappedMessage.TriggerTransition(currentState);

					// A continue inside the do-while jumps to the loop condition, and because
					// lastResult now holds an error the loop ends and the error is returned with
					// the disconnected state.
					if (lastResult.HasError)
					{
						currentState = handleTransitionError(lastResult.Error, connectionStateFactory, currentState);
						continue;
					}

					var transitionResult = lastResult.Value;
					var newState = transitionResult.NextState;
					
					if (!handshakeStateMachineDescriptor.IsTransitionAllowed(currentState, newState,unwrappedMessage))
					{
						lastResult = makeInvalidTransitionError(currentState, newState, unwrappedMessage);
						// Passes currentState, not newState, so the disconnected state is built
						// from the current state.
						currentState = handleTransitionError(lastResult.Error, connectionStateFactory, currentState);
						continue;
					}

					// Entering a different state is itself processed as a message, so the new
					// state can run its entry logic and produce output in the next pass.
					if (!newState.Equals(currentState))
					{
						toBeProcessedMessage = new EntryNewStatePseudoMessage(transitionResult);
						currentState = newState;
						continue;
					}
					
					var outputMessages = transitionResult.OutputMessages;
					// A lone pseudo-message output is an internal step, not something to send, so
					// it is processed again right away against the same state.
					if (outputMessages.HasOneItem && outputMessages.OneItem.HandshakeMessage.IsPseudoMessage)
					{
						toBeProcessedMessage = outputMessages.OneItem.HandshakeMessage;
						currentState = newState;
						continue;
					}
					
					toBeProcessedMessage = Optional<HandshakeMessageBase>.None;
					currentState = newState;

				} while (toBeProcessedMessage.IsSome && lastResult.HasValue);

				return TransformFuncResultPair.MakeResult(currentState, lastResult);
			};
		}

		/// <summary>
		/// A state that is already ClientDisconnected or ServerDisconnected is kept. Otherwise the
		/// disconnected state matching the endpoint role is created from the current one and given
		/// its entry message, and the result of that entry message is discarded.
		/// </summary>
		private static IHandshakeConnectionState handleTransitionError(Tls13Error error, IHandshakeConnectionStateFactory connectionStateFactory, IHandshakeConnectionState currentState)
		{
			if (currentState.StateId != HandshakeState.ClientDisconnected && currentState.StateId != HandshakeState.ServerDisconnected)
			{
				var state = currentState.EndPointRole == EndPointRole.Client ? connectionStateFactory.CreateState(currentState, HandshakeState.ClientDisconnected) : connectionStateFactory.CreateState(currentState, HandshakeState.ServerDisconnected);
			
				state.HandleMessage(new EntryNewStatePseudoMessage( new HandshakeTransitionResult(state)));
				return state;
			}
			return currentState;
		}

		/// <summary>
		/// Errors pass through; only the EmptyPseudoMessage placeholder from the deserializer node
		/// is rejected.
		/// </summary>
		public static bool CanAccept(Tls13Result<HandshakeMessageBase> handshakeMessage, IDataFlowContext context)
		{
			return handshakeMessage.Match(
				(Tls13Error error) => true,
				(HandshakeMessageBase message) => message.Header.MessageType != HandshakeMessageType.EmptyPseudoMessage);
		}

		/// <summary>
		/// The invalid transition is reported as an internal error alert wrapping a
		/// Tls13HandshakeException with the formatted text.
		/// </summary>
		private static Tls13Result<HandshakeTransitionResult> makeInvalidTransitionError(IHandshakeConnectionState lastState, IHandshakeConnectionState nextState,HandshakeMessageBase unwrappedMessage)
		{
			return Tls13Error.CreateInternalServerErrorAlert(new Tls13HandshakeException(StringUtil.Format(HANDSHAKE_INVALID_TRANSITION_ERROR, lastState.StateId, nextState.StateId, unwrappedMessage.GetMessageName()))).ToTls13Result<HandshakeTransitionResult>();
		}
	}
}
