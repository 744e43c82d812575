/*
 * Handles the server hello in the client-side TLS 1.3 handshake. A hello retry request goes to its
 * own handler. Any other hello runs through a chain of Tls13Result steps, with anonymous objects
 * carrying the values gathered so far. The chain checks the version and the ALPN extension, picks
 * the cipher suite and parses the key share. It then checks and saves the PSK ticket, stores the
 * hash service, derives the early and handshake secrets, logs and publishes the negotiated
 * parameters, and moves to the ClientWaitForEncryptedExtensions state. ServerKeyShareData bundles
 * the optional key share and PSK ticket that the later steps read.
 */
using System.Linq;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Net.Tls13.Derived;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils.Functional;
using ExtensionType = global::ollck.ExtensionType;

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.Client
{
	/// <summary>
	/// Represents the state when the client is waiting for a server hello message to arrive.
	/// </summary>
	internal partial class ClientWaitForServerHelloState
		: HandshakeConnectionStateBase
	{
		#region Methods

		/// <summary>
		/// Handles a message. This is the main 'entry point' for the implementation classes.
		/// </summary>
		/// <param name="message">The message to be handled.</param>
		protected override Tls13Result<HandshakeTransitionResult>
			DoHandleMessage(ServerHelloMessage message)
		{
			// A hello retry request arrives as the same message type and is recognised only by
			// this flag, so it leaves before any server hello checks or secret derivation run.
			if (message.IsHelloRetryRequestMessage)
			{
				return this.HandleHelloRetryRequest(message);
			}

			// The chain reads LastClientHelloMessage, FirstClientHelloMessage, the client's
			// SupportedGroups extension and the ClientHandshakeStartPseudoMessage through
			// UnsafeGetValue, so all of them must already be stored. The steps depend on their
			// order. The PSK ticket is saved only after the exchange-mode, hash-compatibility and
			// key-share checks. The hash service is stored before any secret is derived. The
			// server hello is stored after the early secret but before the handshake secrets. If
			// no key share is present, the named group used for logging and publishing falls back
			// to NamedGroup.Invalid.
			return this.checkServerHelloVersion(message)
				.SelectMany(_ => this.checkAlpnExtensionNotPresent(message), (serverHelloVersion, checkAlpnResult) => new { serverHelloVersion })
				.SelectMany(_ => this.LastClientHelloMessage.UnsafeGetValue().ToTls13Result(), (a, lastClientHello) => new { a.serverHelloVersion, lastClientHello })
				.SelectMany(_ => this.FirstClientHelloMessage.UnsafeGetValue().ToTls13Result(), (a, firstClientHello) => new { a.serverHelloVersion, a.lastClientHello, firstClientHello })
				.SelectMany(_ => this.analyzeServerMessage(message, _.lastClientHello), (a, selectedCipherSuite) => new { a.serverHelloVersion, a.lastClientHello, a.firstClientHello, selectedCipherSuite })
				.SelectMany(_ => this.parseServerKeyShare(message, _.lastClientHello), (a, serverKeyShareData) => new { a.selectedCipherSuite, a.serverHelloVersion, a.firstClientHello, a.lastClientHello, serverKeyShareData })
				.SelectMany(_ => this.checkServerRespectsClientPskExchangeMode(_.serverKeyShareData, _.lastClientHello), (a, serverRespectsClientPskExchangeModeResult) => new { a.selectedCipherSuite, a.serverHelloVersion, a.firstClientHello, a.lastClientHello, a.serverKeyShareData })
				.SelectMany(_ => this.checkPskHashCompatibility(_.serverKeyShareData.PskFullTicket, _.selectedCipherSuite), (a, checkPskHashCompatibilityResult) => new { a.selectedCipherSuite, a.serverHelloVersion, a.lastClientHello, a.serverKeyShareData })
				//saving psk once PSK has been verified
				.Select(_ => new { _.selectedCipherSuite, _.serverHelloVersion, _.serverKeyShareData, clientSupportedGroupsExtension = _.lastClientHello.GetExtension(ExtensionType.SupportedGroups).UnsafeGetValue().AsTypedExtension<NamedGroupExtension>() })
				.SelectMany(_ => checkServerKeyShare(_.serverKeyShareData.KeyShareServerHello, _.clientSupportedGroupsExtension), (a, checkServerRespectsClientSupportedGroups) => new { a.selectedCipherSuite, a.serverHelloVersion, a.serverKeyShareData })
				.SelectMany(_ => this.trySavePskTicket(_.serverKeyShareData.PskFullTicket), (a, trySavePskTicketResult) => new { a.selectedCipherSuite, a.serverHelloVersion, a.serverKeyShareData })
				//hash selection
				.SelectMany(_ => this.createHashService(_.selectedCipherSuite), (a, hashService) => new { a.selectedCipherSuite, a.serverHelloVersion, a.serverKeyShareData, hashService })
				.SelectMany(_ => this.StoreHashService(_.hashService), (a, storeHashServiceResult) => new { a.selectedCipherSuite, a.serverHelloVersion, a.serverKeyShareData })
				//fetching the handshake settings from the client starting PM
				.Select(_ => new { _.selectedCipherSuite, _.serverHelloVersion, _.serverKeyShareData, handshakeSettings = this.GetHandshakeMessage<ClientHandshakeStartPseudoMessage>(HandshakeMessageType.ClientHandshakeStartPseudoMessage).UnsafeGetValue().HandshakeSettings })
				//generating early secrets
				.SelectMany(_ => ensureEarlySecret(_.serverKeyShareData, _.handshakeSettings), (a, generateEarlySecretsResult) => new { a.selectedCipherSuite, a.serverHelloVersion, a.serverKeyShareData, generateEarlySecretsResult })
				.SelectMany(_ => this.StoreMessage(message), (a, storeServerHelloResult) => new { a.selectedCipherSuite, a.serverHelloVersion, a.serverKeyShareData, a.generateEarlySecretsResult })
				//generating handshake secrets
				.SelectMany(_ => this.generateHandshakeSecrets(_.generateEarlySecretsResult, _.serverKeyShareData.KeyShareServerHello, _.selectedCipherSuite), (a, generateHandshakeSecretsResult) => new { a.selectedCipherSuite, a.serverHelloVersion, a.serverKeyShareData })
				.Select(_ => new
				{
					_.selectedCipherSuite,
					_.serverHelloVersion,
					_.serverKeyShareData,
					namedGroup = _.serverKeyShareData.KeyShareServerHello.Match(keyShareServerHello => keyShareServerHello.ServerShare.Group, () => NamedGroup.Invalid)
				})
				.Select(_ => new { _.selectedCipherSuite, _.serverHelloVersion, _.namedGroup, logNegotiatingMessageResult = this.logNegotiatingMessage(_.serverKeyShareData, _.serverHelloVersion, _.namedGroup, _.selectedCipherSuite) })
				.SelectMany(_ => this.publishTlsCipher(_.serverHelloVersion, _.namedGroup, _.selectedCipherSuite), (a, publishTlsCipher) => new HandshakeTransitionResult(this.HandshakeConnectionStateFactory.CreateState(this, HandshakeState.ClientWaitForEncryptedExtensions, this.ScopedServices)));
		}

		#endregion

		#region Helper Data Types

		/// <summary>
		/// Pairs the two optional results of parseServerKeyShare, so that the PSK checks, early
		/// secret and handshake secret steps all read the same values.
		/// </summary>
		private class ServerKeyShareData
		{
			/// <summary>
			/// The setter is private and only the constructor assigns it, so the value stays fixed
			/// once the pipeline builds the object.
			/// </summary>
			public Optional<KeyShareServerHelloExtension> KeyShareServerHello { get; private set; }
			/// <summary>
			/// This ticket feeds the exchange-mode check, the hash-compatibility check against the
			/// selected cipher suite, trySavePskTicket and ensureEarlySecret.
			/// </summary>
			public Optional<PskIdentity> PskFullTicket { get; }
			public ServerKeyShareData(Optional<KeyShareServerHelloExtension> keyShareServerHello, Optional<PskIdentity> pskFullTicket)
			{
				// Both values are stored as given, and an empty Optional stays empty, because each
				// later step handles an absent value itself.
				this.KeyShareServerHello = keyShareServerHello;
				this.PskFullTicket = pskFullTicket;
			}
		};

		#endregion
	}
}
