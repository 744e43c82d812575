/*
 * Helper steps for the client state that waits for ServerHello or HelloRetryRequest. Each check
 * returns either a successful Tls13Result<Unit> or an illegal_parameter alert, so the steps can be
 * chained. The checks cover ALPN in ServerHello, the legacy session id echo, and PSK hash
 * compatibility. createHrrClientHelloMessage builds the ClientHello sent after a retry and narrows
 * the shared PskTickets list. The last two helpers store the selected ticket and the negotiated
 * cipher in the state's fields.
 */
using System;
using System.Linq;
using Rebex.ExceptionHelper;
using Rebex.Net.Diagnostics;
using Rebex.Net.Resources;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.CryptoServices.KeyExchange;
using Rebex.Net.Tls13.CryptoServices.PresharedKey;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;
using Rebex.Security.Cryptography;
using Rebex.Utils;
using Rebex.Utils.Functional;
using ExtensionType = global::ollck.ExtensionType;
using NamedGroup = global::xaaom.NamedGroup;

// ReSharper disable ConvertClosureToMethodGroup

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.Client
{
	/// <summary>
	///  The state implements the logic handling the Server hello message and following hello retry messages.
	/// </summary>
	internal partial class ClientWaitForServerHelloState : HandshakeConnectionStateBase
	{
		/// <summary>
		/// Holds the server's key share extension and the chosen PSK ticket; either one may be
		/// absent.
		/// </summary>
		private class ServerKeyShareData
		{
			public Optional<KeyShareServerHelloExtension> KeyShareServerHello { get; set; }

			public Optional<PskTicketWithKeySchedule> PskFullTicket { get; set; }
		}

		private static Tls13Result<Unit> checkAlpnExtensionNotPresent(ServerHelloMessage message)
		{
			// TLS 1.3 carries ALPN in EncryptedExtensions, so the extension is an error when it
			// appears in ServerHello.
			if (message.HasExtension(ExtensionType.ApplicationLayerProtocolNegotiation))
			{
				return
					Tls13Error.CreateIllegalParameterAlert(
						"ClientWaitForServerHelloState/checkAlpnExtensionNotPresent - AppLayerProtocolNegotiation extension is not allowed in ServerHello message.");
			}
			return Unit.Default;
		}

		private static Tls13Result<Unit> checkLegacySession(ServerHelloMessage message, ClientHelloMessage clientHello)
		{
			// The lengths are compared first, so CompareConstantTime only runs on equal-length
			// ids. For example, a 32-byte session id and an empty echo fail on the count alone.
			if (message.LegacySessionIdEcho.Count != clientHello.LegacySessionId.Count
				|| !ByteArrayHelper.CompareConstantTime(
					message.LegacySessionIdEcho.AsArray(), 0,
					clientHello.LegacySessionId.AsArray(), 0,
					clientHello.LegacySessionId.Count))
			{
				return
					Tls13Error.CreateIllegalParameterAlert(
						"ClientWaitForServerHelloState/checkLegacySession - ServerHello message - unexpected LegacySessionIdEcho value. ClientHello has different LegacySessionId value.");
			}
			return Unit.Default;
		}

		private Tls13Result<Unit> checkPskHashCompatibility(Optional<PskTicketWithKeySchedule> pskFullTicket, StandardCipherSuite selectedCipherSuite)
		{
			// When no PSK was selected there is nothing to compare, and the check succeeds.
			if (pskFullTicket.IsNone)
			{
				return Unit.Default;
			}
			PskTicketWithKeySchedule ticketWithKeySchedule = pskFullTicket.UnsafeGetValue();
			HashingAlgorithmId serverHashAlgorithm = _hashServiceProvider.GetHashAlgorithmIdForCipherSuite(selectedCipherSuite);
			// For example, a ticket from a SHA-256 session fails if the server chose
			// TLS_AES_256_GCM_SHA384.
			if (ticketWithKeySchedule.RequiredHashAlgorithmId == serverHashAlgorithm)
			{
				return Unit.Default.ToTls13Result();
			}

			return
				Tls13Error.CreateIllegalParameterAlert(
					"ClientWaitForServerHelloState/checkPskHashCompatibilityResult - Server hash algorithm " +
					"in cipher suite does not match PSK ticket hash algorithm.");
		}

		private Tls13Result<ClientHelloMessage> createHrrClientHelloMessage(ClientHelloMessage oldClientHello,
			ServerHelloMessage hrrMessage, StandardCipherSuite selectedCipherSuite,
			HandshakeExtensionsOwner newClientHelloExtensions)
		{
			HashingAlgorithmId serverHashAlgorithm = _hashServiceProvider.GetHashAlgorithmIdForCipherSuite(selectedCipherSuite);

			// PskTickets is shared state. It is replaced by the tickets whose hash matches the
			// server's suite: the list is cleared and refilled only when at least one ticket
			// matches.
			PskTicketWithKeySchedule[] allUsableTickets = PskTickets.Where(ticket =>
				ticket.RequiredHashAlgorithmId == serverHashAlgorithm).ToArray();
			PskTickets.Clear();

			// No ticket matches, so the new hello carries no PSK extension and PskTickets stays
			// empty.
			if (!allUsableTickets.Any())
			{
				// The legacy version, Random, session id and compression methods are copied from
				// the first hello, and the cipher suite list is narrowed to the server's choice.
				return new ClientHelloMessage(oldClientHello.LegacyVersion, oldClientHello.Random,
					oldClientHello.LegacySessionId, new ushort[] { (ushort)selectedCipherSuite },
					oldClientHello.LegacyCompressionMethods, newClientHelloExtensions);
			}

			PskTickets.AddRange(allUsableTickets);

			// The extension holds placeholder binders sized to each ticket's hash, so the message
			// can be serialized before the real binders exist.
			var pskExtension = PskSessionTicketCommonLogic.CreateTruncatedPskExtension(allUsableTickets.Select(ticketWithKeySchedule => ticketWithKeySchedule.SessionTicket).ToArray());
			newClientHelloExtensions.Add(pskExtension.ExtensionType, pskExtension);
			var newClientHello = new ClientHelloMessage(oldClientHello.LegacyVersion, oldClientHello.Random,
				oldClientHello.LegacySessionId, new ushort[] { (ushort)selectedCipherSuite },
				oldClientHello.LegacyCompressionMethods, newClientHelloExtensions, pskExtension);

			// The binders are computed over this truncated serialization.
			var truncatedClientHello = MessageSerializer.Serialize(newClientHello);

			newClientHello.TruncatedRawData = truncatedClientHello;
			// The binder transcript is the first ClientHello followed by the HelloRetryRequest.
			// CreateClientHelloWithFullPskExtension then appends the truncated new hello.
			ArrayView<byte> transcriptData = oldClientHello.TranscriptRawData.Merge(hrrMessage.TranscriptRawData);

			return PskSessionTicketCommonLogic.CreateClientHelloWithFullPskExtension(newClientHello, allUsableTickets, pskExtension.OfferedPsks.Identities, transcriptData, _binderEntryService);
		}

		private Tls13Result<Unit> trySavePskTicket(Optional<PskTicketWithKeySchedule> pskFullTicket)
		{
			// None stays None; a selected ticket is reduced to its session ticket. This step
			// always succeeds.
			SelectedPskTicket = pskFullTicket.Select(ticketWithKeySchedule => ticketWithKeySchedule.SessionTicket);

			return Unit.Default;
		}

		private Tls13Result<Unit> publishTlsCipher(ProtocolVersion serverHelloVersion, NamedGroup namedGroup,
			StandardCipherSuite selectedCipherSuite)
		{
			// The connection's reported cipher comes from the version, the key exchange group and
			// the cipher suite.
			TlsCipher tlsCipher = Tls13EnumHelper.GetTlsCipher(serverHelloVersion, namedGroup, selectedCipherSuite);
			_tlsConnectionInfo.Cipher = tlsCipher;

			return Unit.Default;
		}
	}
}
