/*
 * Handles one received SSH packet inside SshConnection by switching on its type: transport
 * messages, service and user-authentication requests, key exchange and extension info. Fields
 * shared with other methods are read into locals and written back only while holding m_lock, and
 * the awaited calls run outside the lock. Each branch either handles the packet, throws a protocol
 * error, or sets the unexpected or unimplemented flag. After the switch, those flags decide
 * whether the connection is closed with ProtocolError or an SSH_MSG_UNIMPLEMENTED reply is sent.
 */
using System.Threading.Tasks;

namespace Rebex.Net
{
	partial class SshConnection
	{
		/// <summary>
		/// Processes one received packet.
		/// </summary>
		private async ValueTask<ReceiveResult> ProcessPacket(SshPacketType packetType, SshReadBuffer buffer, int sequenceNumber)
		{
			// A snapshot is taken once under the lock, and every branch judges against this value
			// even if a later step sets the field.
			bool kexPacketWasReceived;
			lock (m_lock)
			{
				kexPacketWasReceived = m_kexPacketWasReceived;
			}

			bool unexpected = false;
			bool unimplemented = false;
			switch (packetType)
			{
				// A packet type equal to the enum's default value is always treated as unexpected.
				case default(SshPacketType):
					unexpected = true;
					break;

				case SshPacketType.Disconnect:
					// State and encryption mode are reset under the lock before the close is
					// awaited, so other readers of these fields already see the connection as
					// disconnected.
					lock (m_lock)
					{
						m_state = SshConnectionState.Disconnected;
						m_encryptionMode = SshEncryptionMode.None;
					}

					TraceWrite(TraceFlags.Debug, "Disconnect requested by the {0}.", m_connectionDescription);
					var packet2 = new SshPacketDisconnect(buffer);
					await CloseConnectionAsync("Closing connection.", SshDisconnectReason.ByApplication).ConfigureAwait(false);
					return ReceiveResult.Disconnected;

				case SshPacketType.Ignore:
					// While the flag is set, this and several later message types count as
					// unexpected; otherwise an Ignore packet is simply dropped.
					if (kexPacketWasReceived)
						unexpected = true;
					break;

				case SshPacketType.Unimplemented:
					if (kexPacketWasReceived)
					{
						unexpected = true;
						break;
					}

					var packet3 = new SshPacketUnimplemented(buffer);
					// The connection is closed before the exception is thrown, and MarkAsLogged is
					// applied to the thrown exception.
					TraceWrite((TraceFlags)UnimplementedPacketTraceLevel, "Received SSH_MSG_UNIMPLEMENTED packet.", m_connectionDescription);

					await CloseConnectionAsync("Closing connection.", SshDisconnectReason.ByApplication).ConfigureAwait(false);
					throw new SshException(false, SshDisconnectReason.ByApplication, "Not implemented by the " + m_connectionDescription + ".").MarkAsLogged();

				case SshPacketType.Debug:
					if (kexPacketWasReceived)
					{
						unexpected = true;
						break;
					}

					var packet4 = new SshPacketDebug(buffer);
					break;

				case SshPacketType.ServiceRequest:
				{
					if (kexPacketWasReceived)
					{
						unexpected = true;
						break;
					}

					// Only the server role gets past this check; a service request received on any
					// other role is a protocol error.
					if (m_role != SshRole.Server)
						throw ProtocolErrorAndThrow(SshDisconnectReason.ProtocolError, "Only the client can initiate an authentication.", true);

					SshAuthenticationState aState;
					SshEncryptionMode encryptionMode;
					lock (m_lock)
					{
						aState = m_authenticationState;
						encryptionMode = m_encryptionMode;
					}

					// The checks run in a fixed order: secure encryption, then no authentication
					// already in progress, then the parsed service name must be exactly
					// "ssh-userauth".
					if (encryptionMode != SshEncryptionMode.Secure)
						throw ProtocolErrorAndThrow(SshDisconnectReason.ByApplication, "Authentication is only allowed over a secure channel.", true);

					if (aState != null)
						throw ProtocolErrorAndThrow(SshDisconnectReason.ProtocolError, "Authentication is already in progress.", true);

					var servReq = new SshPacketServiceRequest(buffer);
					if (servReq.ServiceName != "ssh-userauth")
						throw ProtocolErrorAndThrow(SshDisconnectReason.ServiceNotAllowed, "Requested service not supported.", true);

					TraceAuthentication(TraceFlags.Debug, "Performing authentication.");

					aState = CreateAuthenticationState();
					// The new state is stored in m_authenticationState only after this await
					// completes, and only then is the service accept sent back, echoing the
					// requested name.
					await aState.WaitForKeyReExchangeAccepted().ConfigureAwait(false);

					lock (m_lock)
						m_authenticationState = aState;

					var payloadService = new SshPacketServiceAccept(servReq.ServiceName);
					await SendPacket(payloadService).ConfigureAwait(false);
					break;
				}

				case SshPacketType.UserAuthenticationRequest:
				{
					if (kexPacketWasReceived)
					{
						unexpected = true;
						break;
					}

					// Any role other than the enum default falls through to the unimplemented
					// reply instead of being processed.
					if (m_role != default(SshRole))
					{
						unimplemented = true;
						break;
					}

					SshAuthenticationState aState;
					lock (m_lock)
						aState = m_authenticationState;

					if (aState == null)
						throw ProtocolErrorAndThrow(SshDisconnectReason.ProtocolError, "No authentication in progress.", true);

					var auth = await aState.GetAuthenticationResponse(packetType, buffer).ConfigureAwait(false);
					break;
				}

				case SshPacketType.KeyExchange:
				{
					SshPacketKeyExchange packetClientKex;
					lock (m_lock)
					{
						packetClientKex = m_filteredExchange;
					}

					// A stored m_filteredExchange means a KEXINIT is already being handled, so a
					// second one is rejected.
					if (packetClientKex != null)
						throw ProtocolErrorAndThrow(SshDisconnectReason.ProtocolError, "Received redundant SSH_MSG_KEX_INIT packet.", true);

					packetClientKex = new SshPacketKeyExchange(buffer);

					bool isReExchange;
					lock (m_lock)
					{
						// A stored exchange session id marks this KEXINIT as a re-exchange rather
						// than the initial one.
						isReExchange = (m_exchangeSessionId != null);
						m_exchangeLast = packetClientKex.Hash();
						m_filteredExchange = packetClientKex;
						m_remoteExchange = m_filteredExchange;
					}

					// This block runs only for the first KEXINIT, because the field is set to true
					// inside it.
					if (!m_isFirstExchange)
					{
						m_isFirstExchange = true;

						// RFC4253 7.1
						if (packetClientKex.FirstKeyPacketFollows())
						{
							if (m_notFirstPacketReceived)
								throw ProtocolErrorAndThrow(SshDisconnectReason.ProtocolError, "SSH_MSG_KEX_INIT was not the first packet.", true);

							lock (m_lock)
							{
								// Copies the current receive sequence number and sets the flag
								// that later makes Ignore, Debug and similar packets count as
								// unexpected.
								m_fakeReceiveSequenceNumber = m_receiveSequenceNumber;
								m_kexPacketWasReceived = true;
							}
						}
					}

					SshKexNegotiationRequestResult acceptInfo = await RequestNegotiation(isReExchange).ConfigureAwait(false);

					if (!acceptInfo.IsAccepted)
					{
						SshDisconnectReason disconnectReason = (SshDisconnectReason)acceptInfo.DisconnectReason;
						string disconnectionMessage = acceptInfo.DisconnectionMessage;

						// Missing values are filled with defaults that depend on the kind of
						// exchange. For example, a rejected re-exchange with the default reason
						// and a null message becomes KeyExchangeFailed with "Renegotiation
						// rejected."; an initial exchange uses HostNotAllowedToConnect instead.
						if (isReExchange)
						{
							if (disconnectReason == default(SshDisconnectReason))
								disconnectReason = SshDisconnectReason.KeyExchangeFailed;

							if (disconnectionMessage == null)
								disconnectionMessage = "Renegotiation rejected.";
						}
						else
						{
							if (disconnectReason == default(SshDisconnectReason))
								disconnectReason = SshDisconnectReason.HostNotAllowedToConnect;

							if (disconnectionMessage == null)
								disconnectionMessage = "Host not allowed to connect.";
						}

						throw ProtocolErrorAndThrow(disconnectReason, disconnectionMessage, true);
					}

					SshKeyExchange negotiationProvider = await CreateNegotiationProvider().ConfigureAwait(false);

					byte[] localIdentification;
					byte[] remoteIdentification;
					SshPacketKeyExchange localExchange;
					// The identifications and both KEXINIT packets are read together under one
					// lock, so Negotiate receives a consistent set.
					lock (m_lock)
					{
						localIdentification = m_localIdentification;
						remoteIdentification = m_remoteIdentification;
						localExchange = m_localExchange;
						packetClientKex = m_filteredExchange;
					}

					SshNegotiationResult result = await negotiationProvider.Negotiate(localIdentification, remoteIdentification, localExchange, packetClientKex).ConfigureAwait(false);

					lock (m_lock)
					{
						m_negotiationResult = result;
					}
					break;
				}

				case SshPacketType.KeyExchangeMethodSpecific:
				{
					SshKeyExchange keyExchange;
					lock (m_lock)
					{
						keyExchange = m_negotiation;
					}

					// Method-specific packets are only valid while m_negotiation holds an
					// exchange. Once the packet is processed, OnEndingKeyExchangeProcess is
					// awaited.
					if (keyExchange == null)
						throw new SshException(true, SshDisconnectReason.ProtocolError, "No negotiation in progress.");

					await keyExchange.ProcessKeyExchangePacket(packetType, buffer).ConfigureAwait(false);
					await OnEndingKeyExchangeProcess().ConfigureAwait(false);
					break;
				}

				case SshPacketType.ExtensionInfo:
				{
					// On the server, extension info is accepted only when the connection is
					// established and no authentication is in progress; otherwise it gets the
					// unimplemented reply.
					if (m_role == SshRole.Server)
					{
						SshConnectionState state;
						SshAuthenticationState aState;
						lock (m_lock)
						{
							state = m_state;
							aState = m_authenticationState;
						}

						if ((state != SshConnectionState.Established) || (aState != null))
						{
							unimplemented = true;
							break;
						}
					}

					var extensionInfo = new SshPacketExtensionInfo(buffer);
					lock (m_lock)
					{
						// A later extension-info packet replaces the stored one.
						m_remoteExtensions = extensionInfo;
					}

					TraceReceived(TraceFlags.Debug, "Received extension info.");
					TraceNegotiation(TraceFlags.Debug, "Server supports extension negotiation.");
					break;
				}

				default:
					unimplemented = true;
					break;
			}

			// Once the KEXINIT flag was set, an unimplemented packet is escalated to unexpected,
			// which closes the connection.
			if (unimplemented && kexPacketWasReceived)
				unexpected = true;

			if (unexpected)
			{
				TraceWrite(TraceFlags.Debug, "Received unexpected SSH packet {0}.", (int)packetType);

				string message = "Unexpected packet " + (int)packetType + ".";
				await CloseConnectionAsync(message, SshDisconnectReason.ProtocolError).ConfigureAwait(false);
				return ReceiveResult.UnexpectedPacket;
			}

			if (unimplemented)
				await SendPacket(new SshPacketUnimplemented(sequenceNumber)).ConfigureAwait(false);

			return ReceiveResult.Processed;
		}
	}
}
