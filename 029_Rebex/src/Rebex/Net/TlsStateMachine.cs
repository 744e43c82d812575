/*
 * Checks the order of TLS handshake messages and ChangeCipherSpec records for both client and
 * server by mapping the current TlsState and one event to the next state. Callers keep the state
 * themselves and pass it by ref to OnMessageReceived, OnMessageSent or Close. Those static entry
 * points forward to the shared Current machine, which returns either a new state or a
 * TlsStateError. An error becomes an unexpected-message alert exception naming the message, and
 * the caller's state is left as it was. The default machine keeps no fields: it rejects every
 * event once a closed state is reached and otherwise dispatches on connection end and message
 * type.
 */
using AlertDescription = global::Rebex.Net.Tls13.AlertProtocol.AlertDescription;
using AlertLevel = global::Rebex.Net.Tls13.AlertProtocol.AlertLevel;
using TlsContentType = global::Rebex.Networking.Internal.TlsContentType;
using StringHelper = global::Rebex.StringUtil;
namespace Rebex.Net
{
	/// <summary>
	/// Base class for state machines.
	/// </summary>
	internal abstract class TlsStateMachine
	{
		/// <summary>
		/// Transitions report rejection through the error side of Result rather than by throwing;
		/// OnMessageReceived and OnMessageSent turn that error into a TlsAlertException.
		/// </summary>
		internal abstract Result<TlsStateError, TlsState> GetNextStateForReceivedMessage(TlsState state, HandshakeMessage message, TlsConnectionEnd connectionEnd);
		internal abstract Result<TlsStateError, TlsState> GetNextStateForSentMessage(TlsState state, HandshakeMessage message, TlsConnectionEnd connectionEnd);
		internal abstract Result<TlsStateError, TlsState> GetNextStateForSentChangeCipherSpec(TlsState state, TlsConnectionEnd connectionEnd);
		internal abstract Result<TlsStateError, TlsState> GetNextStateForReceivedChangeCipherSpec(TlsState state, TlsConnectionEnd connectionEnd);
		/// <summary>
		/// Close assigns result.Value without checking IsError; the default implementation always
		/// returns a closed state.
		/// </summary>
		internal abstract Result<TlsStateError, TlsState> GetClosedState(TlsState state, TlsConnectionEnd connectionEnd);

		/// <summary>
		/// Gets or sets the state machine used to track the negotiation.
		/// </summary>
		public static TlsStateMachine Current
		{
			get
			{
				return current;
			}
			// The backing field is static, so a machine assigned here governs every later
			// transition made through these static helpers, for all connections.
			set
			{
				current = value;
			}
		}

		/// <summary>
		/// Switches the state to the closed state of the given connection end.
		/// </summary>
		public static void Close(ref TlsState state, TlsConnectionEnd connectionEnd)
		{
			// The default machine ignores the incoming state and picks ClientClosed or
			// ServerClosed from the connection end alone.
			Result<TlsStateError, TlsState> result = Current.GetClosedState(state, connectionEnd);
			state = result.Value;
		}

		/// <summary>
		/// Updates the state for a received message and throws when the message is unexpected.
		/// </summary>
		internal static void OnMessageReceived(ref TlsState state, TlsMessage message, TlsConnectionEnd connectionEnd)
		{
			// Any record whose content type is not Handshake is treated as ChangeCipherSpec; the
			// cast to HandshakeMessage happens only on the handshake branch.
			bool isHandshake = message.ContentType == TlsContentType.Handshake;
			Result<TlsStateError, TlsState> result = isHandshake
				? Current.GetNextStateForReceivedMessage(state, (HandshakeMessage)message, connectionEnd)
				: Current.GetNextStateForReceivedChangeCipherSpec(state, connectionEnd);
			// ThrowUnexpected always throws, so the assignment below runs only for an accepted
			// transition. Example: a server in ServerStart receiving Finished gets an error and
			// raises "Received unexpected Finished.".
			if (result.IsError)
			{
				ThrowUnexpected(message, isHandshake);
			}
			state = result.Value;
		}

		/// <summary>
		/// Updates the state for a sent message and throws when the message is unexpected.
		/// </summary>
		internal static void OnMessageSent(ref TlsState state, TlsMessage message, TlsConnectionEnd connectionEnd)
		{
			bool isHandshake = message.ContentType == TlsContentType.Handshake;
			Result<TlsStateError, TlsState> result = isHandshake
				? Current.GetNextStateForSentMessage(state, (HandshakeMessage)message, connectionEnd)
				: Current.GetNextStateForSentChangeCipherSpec(state, connectionEnd);
			// A locally sent message that is out of order raises the same unexpected-message alert
			// as a received one.
			if (result.IsError)
			{
				ThrowUnexpected(message, isHandshake);
			}
			state = result.Value;
		}

		private static void ThrowUnexpected(TlsMessage message, bool isHandshake)
		{
			ThrowUnexpectedMessage(GetMessageName(message, isHandshake));
		}

		/// <summary>
		/// Handshake messages are named by their HandshakeType enum name, such as ClientHello;
		/// every other record is reported as ChangeCipherSpec.
		/// </summary>
		private static string GetMessageName(TlsMessage message, bool isHandshake)
		{
			if (!isHandshake)
			{
				return "ChangeCipherSpec";
			}
			return ((HandshakeMessage)message).MessageType.ToString();
		}

		private static void ThrowUnexpectedMessage(string messageName)
		{
			throw new TlsAlertException(AlertDescription.Unexpected_Message, StringHelper.Format("Received unexpected {0}.", messageName));
		}

		protected TlsStateMachine()
		{
		}

		/// <summary>
		/// Initialised with the default machine, so Current has a value before any setter runs.
		/// </summary>
		private static TlsStateMachine current = new DefaultStateMachine();

		/// <summary>
		/// Default state machine.
		/// </summary>
		private class DefaultStateMachine : TlsStateMachine
		{
			internal override Result<TlsStateError, TlsState> GetNextStateForReceivedMessage(TlsState state, HandshakeMessage message, TlsConnectionEnd connectionEnd)
			{
				// Once either closed state is reached, every further handshake message is
				// rejected, whatever its type or connection end.
				if (state == TlsState.ClientClosed || state == TlsState.ServerClosed)
				{
					return Unexpected();
				}
				else if (!IsClient(connectionEnd))
				{
					return GetServerStateForReceivedMessage(state, message);
				}
				else
				{
					return GetClientStateForReceivedMessage(state, message);
				}
			}

			internal override Result<TlsStateError, TlsState> GetNextStateForSentMessage(TlsState state, HandshakeMessage message, TlsConnectionEnd connectionEnd)
			{
				if (state == TlsState.ClientClosed || state == TlsState.ServerClosed)
				{
					return Unexpected();
				}
				else if (!IsClient(connectionEnd))
				{
					return GetServerStateForSentMessage(state, message);
				}
				else
				{
					return GetClientStateForSentMessage(state, message);
				}
			}

			internal override Result<TlsStateError, TlsState> GetNextStateForSentChangeCipherSpec(TlsState state, TlsConnectionEnd connectionEnd)
			{
				if (state == TlsState.ClientClosed || state == TlsState.ServerClosed)
				{
					return Unexpected();
				}
				else if (!IsClient(connectionEnd))
				{
					return GetServerStateForSentChangeCipherSpec(state);
				}
				else
				{
					return GetClientStateForSentChangeCipherSpec(state);
				}
			}

			internal override Result<TlsStateError, TlsState> GetNextStateForReceivedChangeCipherSpec(TlsState state, TlsConnectionEnd connectionEnd)
			{
				if (state == TlsState.ClientClosed || state == TlsState.ServerClosed)
				{
					return Unexpected();
				}
				else if (!IsClient(connectionEnd))
				{
					return GetServerStateForReceivedChangeCipherSpec(state);
				}
				else
				{
					return GetClientStateForReceivedChangeCipherSpec(state);
				}
			}

			internal override Result<TlsStateError, TlsState> GetClosedState(TlsState state, TlsConnectionEnd connectionEnd)
			{
				// A bare TlsState converts to a successful Result here, while Unexpected()
				// supplies the error side.
				return IsClient(connectionEnd) ? TlsState.ClientClosed : TlsState.ServerClosed;
			}

			private Result<TlsStateError, TlsState> GetServerStateForReceivedMessage(TlsState state, HandshakeMessage message)
			{
				switch (message.MessageType)
				{
					case HandshakeType.ClientHello:
						// ClientHello starts a fresh handshake from ServerStart, answers a
						// HelloRequest, or arrives on an established connection to begin a new
						// handshake.
						if (state == TlsState.ServerStart ||
							 state == TlsState.ServerHelloRequestSent ||
							 state == TlsState.ServerEstablished)
						{
							return TlsState.ServerClientHelloReceived;
						}
						break;

					case HandshakeType.Certificate:
						// The client Certificate is accepted only directly after ServerHelloDone
						// was sent.
						if (state == TlsState.ServerHelloDoneSent)
						{
							return TlsState.ServerClientCertificateReceived;
						}
						break;

					case HandshakeType.CertificateVerify:
						// CertificateVerify must follow ClientKeyExchange, giving the client order
						// Certificate, ClientKeyExchange, CertificateVerify.
						if (state == TlsState.ServerClientKeyExchangeReceived)
						{
							return TlsState.ServerCertificateVerifyReceived;
						}
						break;

					case HandshakeType.ClientKeyExchange:
						// ClientKeyExchange follows either the client Certificate or
						// ServerHelloDone directly when the client sent no certificate.
						if (state == TlsState.ServerClientCertificateReceived || state == TlsState.ServerHelloDoneSent)
						{
							return TlsState.ServerClientKeyExchangeReceived;
						}
						break;

					case HandshakeType.Finished:
						// In a full handshake the client's Finished leaves the server still to
						// send its own ChangeCipherSpec and Finished; in a resumed one the server
						// has already sent both, so this Finished completes the handshake.
						if (state == TlsState.ServerClientChangeCipherSpecReceived)
						{
							return TlsState.ServerClientFinishedReceived;
						}
						else if (state == TlsState.ServerResumedClientChangeCipherSpecReceived)
						{
							return TlsState.ServerEstablished;
						}
						break;
				}
				return Unexpected();
			}

			private bool IsClient(TlsConnectionEnd connectionEnd)
			{
				return connectionEnd == TlsConnectionEnd.Client;
			}

			private Result<TlsStateError, TlsState> GetServerStateForSentMessage(TlsState state, HandshakeMessage message)
			{
				switch (message.MessageType)
				{
					case HandshakeType.HelloRequest:
						// HelloRequest is allowed only once established; the resulting
						// ServerHelloRequestSent then accepts a new ClientHello.
						if (state == TlsState.ServerEstablished)
						{
							return TlsState.ServerHelloRequestSent;
						}
						break;

					case HandshakeType.ServerHello:
						if (state == TlsState.ServerClientHelloReceived)
						{
							return TlsState.ServerHelloSent;
						}
						break;

					case HandshakeType.Certificate:
						if (state == TlsState.ServerHelloSent)
						{
							return TlsState.ServerCertificateSent;
						}
						break;

					case HandshakeType.ServerKeyExchange:
						// ServerKeyExchange may follow ServerHello directly when no server
						// Certificate is sent.
						if (state == TlsState.ServerHelloSent || state == TlsState.ServerCertificateSent)
						{
							return TlsState.ServerKeyExchangeSent;
						}
						break;

					case HandshakeType.CertificateRequest:
						if (state == TlsState.ServerHelloSent ||
							 state == TlsState.ServerCertificateSent ||
							 state == TlsState.ServerKeyExchangeSent)
						{
							return TlsState.ServerCertificateRequestSent;
						}
						break;

					case HandshakeType.ServerHelloDone:
						// Each optional server message may be skipped. Example: ServerHello,
						// Certificate, ServerKeyExchange, ServerHelloDone moves through
						// ServerHelloSent, ServerCertificateSent, ServerKeyExchangeSent and
						// ServerHelloDoneSent.
						if (state == TlsState.ServerHelloSent ||
							 state == TlsState.ServerCertificateSent ||
							 state == TlsState.ServerKeyExchangeSent ||
							 state == TlsState.ServerCertificateRequestSent)
						{
							return TlsState.ServerHelloDoneSent;
						}
						break;

					case HandshakeType.Finished:
						// On the resumed path the server's Finished leads to
						// ServerResumedFinishedSent, where the client's ChangeCipherSpec and
						// Finished are still expected.
						if (state == TlsState.ServerChangeCipherSpecSent)
						{
							return TlsState.ServerEstablished;
						}
						else if (state == TlsState.ServerResumedChangeCipherSpecSent)
						{
							return TlsState.ServerResumedFinishedSent;
						}
						break;
				}
				return Unexpected();
			}

			private Result<TlsStateError, TlsState> GetServerStateForSentChangeCipherSpec(TlsState state)
			{
				if (state == TlsState.ServerClientFinishedReceived)
				{
					return TlsState.ServerChangeCipherSpecSent;
				}
				// ChangeCipherSpec directly after ServerHello is the only way into the resumed
				// path on the server side.
				if (state == TlsState.ServerHelloSent)
				{
					// resumed session
					return TlsState.ServerResumedChangeCipherSpecSent;
				}
				return Unexpected();
			}

			private Result<TlsStateError, TlsState> GetServerStateForReceivedChangeCipherSpec(TlsState state)
			{
				// Resumed path on receive: ServerResumedFinishedSent, then
				// ServerResumedClientChangeCipherSpecReceived, then Finished reaches
				// ServerEstablished.
				if (state == TlsState.ServerResumedFinishedSent)
				{
					return TlsState.ServerResumedClientChangeCipherSpecReceived;
				}
				// In a full handshake the client's ChangeCipherSpec may come after
				// ClientKeyExchange or, when a certificate was verified, after CertificateVerify.
				if (state == TlsState.ServerClientKeyExchangeReceived || state == TlsState.ServerCertificateVerifyReceived)
				{
					return TlsState.ServerClientChangeCipherSpecReceived;
				}
				return Unexpected();
			}

			private Result<TlsStateError, TlsState> GetClientStateForReceivedMessage(TlsState state, HandshakeMessage message)
			{
				switch (message.MessageType)
				{
					case HandshakeType.HelloRequest:
						// HelloRequest is never an error for the client: when established it
						// restarts from ClientStart, otherwise the state is returned unchanged.
						if (state == TlsState.ClientEstablished)
						{
							return TlsState.ClientStart;
						}
						// ignored in other states
						return state;

					case HandshakeType.ServerHello:
						if (state == TlsState.ClientHelloSent)
						{
							ServerHello serverHello = (ServerHello)message;
							// ServerHello chooses the path: IsSessionResumed true selects the
							// resumed states, while null or false selects the full handshake.
							if (serverHello.IsSessionResumed.HasValue && serverHello.IsSessionResumed.Value)
							{
								return TlsState.ClientResumedServerHelloReceived;
							}
							return TlsState.ClientServerHelloReceived;
						}
						break;

					case HandshakeType.Certificate:
						if (state == TlsState.ClientServerHelloReceived)
						{
							return TlsState.ClientServerCertificateReceived;
						}
						break;

					case HandshakeType.ServerKeyExchange:
						// ServerKeyExchange may follow ServerHello, the server Certificate or
						// CertificateStatus.
						if (state == TlsState.ClientServerHelloReceived ||
							 state == TlsState.ClientServerCertificateReceived ||
							 state == TlsState.ClientCertificateStatusReceived)
						{
							return TlsState.ClientServerKeyExchangeReceived;
						}
						break;

					case HandshakeType.CertificateRequest:
						if (state == TlsState.ClientServerKeyExchangeReceived ||
							 state == TlsState.ClientServerHelloReceived ||
							 state == TlsState.ClientServerCertificateReceived ||
							 state == TlsState.ClientCertificateStatusReceived)
						{
							return TlsState.ClientCertificateRequestReceived;
						}
						break;

					case HandshakeType.ServerHelloDone:
						if (state == TlsState.ClientServerKeyExchangeReceived ||
							 state == TlsState.ClientServerCertificateReceived ||
							 state == TlsState.ClientCertificateRequestReceived ||
							 state == TlsState.ClientCertificateStatusReceived ||
							 state == TlsState.ClientServerHelloReceived)
						{
							return TlsState.ClientServerHelloDoneReceived;
						}
						break;

					case HandshakeType.Finished:
						if (state == TlsState.ClientServerChangeCipherSpecReceived)
						{
							return TlsState.ClientEstablished;
						}
						else if (state == TlsState.ClientResumedServerChangeCipherSpecReceived)
						{
							return TlsState.ClientResumedServerFinishedReceived;
						}
						break;

					case HandshakeType.CertificateStatus:
						// CertificateStatus is accepted only directly after the server
						// Certificate.
						if (state == TlsState.ClientServerCertificateReceived)
						{
							return TlsState.ClientCertificateStatusReceived;
						}
						break;
				}
				return Unexpected();
			}

			private Result<TlsStateError, TlsState> GetClientStateForSentMessage(TlsState state, HandshakeMessage message)
			{
				switch (message.MessageType)
				{
					case HandshakeType.ClientHello:
						// Sending ClientHello from ClientEstablished lets the client start a new
						// handshake without first receiving HelloRequest.
						if (state == TlsState.ClientStart || state == TlsState.ClientEstablished)
						{
							return TlsState.ClientHelloSent;
						}
						break;

					case HandshakeType.Certificate:
						if (state == TlsState.ClientServerHelloDoneReceived)
						{
							return TlsState.ClientCertificateSent;
						}
						break;

					case HandshakeType.CertificateVerify:
						if (state == TlsState.ClientKeyExchangeSent)
						{
							return TlsState.ClientCertificateVerifySent;
						}
						break;

					case HandshakeType.ClientKeyExchange:
						if (state == TlsState.ClientServerHelloDoneReceived || state == TlsState.ClientCertificateSent)
						{
							return TlsState.ClientKeyExchangeSent;
						}
						break;

					case HandshakeType.Finished:
						// Full path: the client's Finished goes first and then waits for the
						// server's ChangeCipherSpec and Finished. Resumed path: the server's
						// Finished was already received, so this Finished establishes the
						// connection.
						if (state == TlsState.ClientChangeCipherSpecSent)
						{
							return TlsState.ClientFinishedSent;
						}
						else if (state == TlsState.ClientResumedChangeCipherSpecSent)
						{
							return TlsState.ClientEstablished;
						}
						break;
				}
				return Unexpected();
			}

			private Result<TlsStateError, TlsState> GetClientStateForSentChangeCipherSpec(TlsState state)
			{
				if (state == TlsState.ClientKeyExchangeSent || state == TlsState.ClientCertificateVerifySent)
				{
					return TlsState.ClientChangeCipherSpecSent;
				}
				// Resumed client order traced: ClientHelloSent, ClientResumedServerHelloReceived,
				// ClientResumedServerChangeCipherSpecReceived,
				// ClientResumedServerFinishedReceived, then ClientResumedChangeCipherSpecSent
				// here, and ClientEstablished after sending Finished.
				if (state == TlsState.ClientResumedServerFinishedReceived)
				{
					return TlsState.ClientResumedChangeCipherSpecSent;
				}
				return Unexpected();
			}

			private Result<TlsStateError, TlsState> GetClientStateForReceivedChangeCipherSpec(TlsState state)
			{
				// Full-handshake client: the server's ChangeCipherSpec is expected only after the
				// client's own Finished was sent.
				if (state == TlsState.ClientFinishedSent)
				{
					return TlsState.ClientServerChangeCipherSpecReceived;
				}
				if (state == TlsState.ClientResumedServerHelloReceived)
				{
					return TlsState.ClientResumedServerChangeCipherSpecReceived;
				}
				return Unexpected();
			}

			/// <summary>
			/// Every rejection carries a fatal unexpected_message error; the static wrappers look
			/// only at IsError and build their alert text from the message name.
			/// </summary>
			private TlsStateError Unexpected()
			{
				return new TlsStateError(AlertLevel.Fatal, AlertDescription.Unexpected_Message);
			}

			public DefaultStateMachine()
			{
			}
		}
	}
}
