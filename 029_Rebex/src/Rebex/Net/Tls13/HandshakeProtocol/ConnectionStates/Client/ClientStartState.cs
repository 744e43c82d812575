/*
 * Acts as the client's starting handshake state: it turns the start pseudo-message into a
 * serialized ClientHello and moves on to a state that waits for the server's hello.
 * DoHandleMessage chains the steps. It stores the incoming message, builds the hello with
 * createClientHello, serializes it, stores the hello, and creates the next state through the state
 * factory. createClientHello reads the handshake settings to produce the random values, key shares
 * and extensions, and applies legacy parameters and padding. When the hello comes out truncated,
 * createClientHelloWithFullPsks serializes it and completes the pre-shared-key binders, and the
 * resulting tickets are recorded in PskTickets.
 */
using ExtensionType = global::ollck.ExtensionType;
namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.Client
{
	using System.Linq;
	using CryptoServices;
	using CryptoServices.PresharedKey;
	using Extensions;
	using Messages;
	using Processors;
	using Rebex.Utils;
	using Rebex.Utils.Functional;
	using Compatibility.Handshake;
	using Utils;

	/// <summary>
	/// Each instance serves one connection, whose id can be replaced later through
	/// AssociateWithTlsConnection.
	/// </summary>
	internal class ClientStartState : HandshakeConnectionStateBase
	{
		/// <summary>
		/// The constructor requires all four services and throws ArgumentNullException for any null
		/// one.
		/// </summary>
		private readonly IPskBinderEntryService _pskBinderService;
		private readonly IPrivatePublicKeyPairGenerator _keyPairGenerator;
		private readonly IRandomBytesGenerator _randomBytesGenerator;
		private readonly IPskSessionTicketService _pskTicketService;

		// <<< transitition states are implemented by
		// 1. key generation if handshake not PSK-only
		// 2. creating Hello from the newly-generated keys
		// 3. storing generated keys for later usage (for key exchange and secret key derivation)
		// 5. Sending Hello message to Tls Connection
		// 6. wait for Hello on server side [-> next state]

		public ClientStartState(
			IHandshakeConnectionStateFactory handshakeConnectionStateFactory,
			IHandshakeMessageSerializer handshakeSerializer,
			int tlsConnectionId,
			IRandomBytesGenerator randomBytesGenerator,
			IPrivatePublicKeyPairGenerator keyPairGenerator,
			IPskSessionTicketService pskTicketService,
			IPskBinderEntryService pskBinderService)
			: base(handshakeConnectionStateFactory, handshakeSerializer, EndPointRole.Client, HandshakeState.ClientStart, tlsConnectionId)
		{
			if (randomBytesGenerator == null) { throw new System.ArgumentNullException("randomBytesGenerator"); }
			if (keyPairGenerator == null) { throw new System.ArgumentNullException("keyPairGenerator"); }
			if (pskTicketService == null) { throw new System.ArgumentNullException("pskTicketService"); }
			if (pskBinderService == null) { throw new System.ArgumentNullException("pskBinderService"); }
			_randomBytesGenerator = randomBytesGenerator;
			_keyPairGenerator = keyPairGenerator;
			_pskTicketService = pskTicketService;
			_pskBinderService = pskBinderService;
		}

		/// <summary>
		/// Rebinds the state to a new connection id and keeps the previous socket id, which may be
		/// null.
		/// </summary>
		public void AssociateWithTlsConnection(int tlsConnectionId, int? oldTlsSocketId)
		{
			this.TlsConnectionId = tlsConnectionId;
			this.OldTlsSocketId = oldTlsSocketId;
		}

		/// <summary>
		/// Each SelectMany runs on the previous step's value. The anonymous objects carry earlier
		/// values forward, so the final Select can reach the serialized hello through a.a.a.
		/// </summary>
		protected override Tls13Result<HandshakeTransitionResult> DoHandleMessage(ClientHandshakeStartPseudoMessage message)
		{
			return StoreMessage(message)
				.SelectMany(storeMessageResult => createClientHello(message),
					(storeMessageResult, clientHello) => new { storeMessageResult, clientHello })
				.SelectMany(a => SerializeMessage(a.clientHello),
					(a, serializedClientHello) => new { a, serializedClientHello })
				.SelectMany(a => StoreMessage(a.a.clientHello),
					(a, storeCH) => new { a, storeCH })
				.Select(a => new {
					a,
					waitingServerHelloState = HandshakeConnectionStateFactory.CreateState(this, HandshakeState.ClientWaitForServerHello, ScopedServices) })
				.Select(a => new HandshakeTransitionResult(a.waitingServerHelloState, a.a.a.serializedClientHello));
		}

		private Tls13Result<ClientHelloMessage> createClientHello(ClientHandshakeStartPseudoMessage message)
		{
			OneItemOrArray<KeyShareEntry> keyShareEntries;
			var handshakeSettings = HandshakeSettings = message.HandshakeSettings;
			// The client random is always freshly generated, and the legacy session id is filled
			// to its maximum length.
			var clientRandom = _randomBytesGenerator.GenerateRandomBytes(ClientHelloMessage.RANDOM_LENGTH);
			var legacySessionId = _randomBytesGenerator.GenerateRandomBytes(ClientHelloMessage.LEGACY_SESSION_ID_MAX_LENGTH);
			// This stays empty when key share generation is off, and the key share extension below
			// is still added with it.
			keyShareEntries = default(OneItemOrArray<KeyShareEntry>);
			if (handshakeSettings.GenerateKeyShares)
			{
				Log.Write(LogLevel.Verbose, "TLS", "Generating key shares.");
				var keyShareCount = 0;
				// Only named groups flagged GenerateKeyShare get a key pair. Every pair is also
				// added to the message so it can be used later for key exchange.
				for (var i = 0; i < handshakeSettings.NamedGroupInfos.Count; i++)
				{
					var ngi = handshakeSettings.NamedGroupInfos[i];
					if (ngi.GenerateKeyShare)
					{
						keyShareCount++;
						var keyForNamedGroup = _keyPairGenerator.GeneratePair(ngi.NamedGroup);
						message.AddKeysForNamedGroup(keyForNamedGroup);

						// The first generated pair becomes a single entry. Later pairs are picked
						// up only by the array rebuild below.
						if (keyShareEntries.IsEmpty)
						{
							keyShareEntries = new OneItemOrArray<KeyShareEntry>(new KeyShareEntry(keyForNamedGroup.NamedGroup, keyForNamedGroup.PublicKey));
						}
					}
				}

				// With two or more shares, for example groups A and C flagged and B not, the
				// entries are rebuilt from all key pairs the message now holds.
				if (keyShareCount > 1)
				{
					keyShareEntries = message.KeyForNamedGroups.Select(group => new KeyShareEntry(group.NamedGroup, group.PublicKey))
						.ToArray();
				}
				if (keyShareEntries.IsEmpty)
				{
					Log.Write(LogLevel.Verbose, "TLS", "No key shares generated.");
				}
				else if (Log.Level <= LogLevel.Verbose)
				{
					// The lambda runs only at verbose level, so the group names are formatted only
					// when they will be logged.
					Log.Write(LogLevel.Verbose, "TLS", () => StringUtil.Format("Key shares generated ({0}).", string.Join(", ", keyShareEntries.Select(e => e.Group.ToShortString()).ToArray())));
				}
			}
			var clientHelloExtensions = HandshakeExtensionsOwner.Create();
			// A non-empty mode list is also the precondition for offering PSK tickets further
			// down.
			var isPskKeyExchangeModeExtensionPresent = handshakeSettings.PskKeyExchangeModes.Any();
			if (isPskKeyExchangeModeExtensionPresent)
			{
				clientHelloExtensions.AddExtension(new PskKeyExchangeModesExtension(handshakeSettings.PskKeyExchangeModes, HandshakeMessageType.ClientHello));
			}
			clientHelloExtensions.AddExtension(new SupportedVersionsExtension(getSupportedVersions(handshakeSettings), HandshakeMessageType.ClientHello));
			clientHelloExtensions.AddExtension(new NamedGroupExtension(handshakeSettings.NamedGroups, HandshakeMessageType.ClientHello));
			clientHelloExtensions.AddExtension(new SignatureSchemeListExtension(ExtensionType.SignatureAlgorithms, handshakeSettings.SignatureAlgorithms, HandshakeMessageType.ClientHello));
			clientHelloExtensions.AddExtension(new KeyShareClientHelloExtension(keyShareEntries, HandshakeMessageType.ClientHello));
			// SNI is sent only when it is not disabled and the configured server name is valid.
			if (!handshakeSettings.DisableServerNameIndication)
			{
				if (handshakeSettings.ServerName.IsValid)
				{
					clientHelloExtensions.AddExtension(new SniExtension(handshakeSettings.ServerName, HandshakeMessageType.ClientHello));
				}
			}
			if (handshakeSettings.UseEarlyData)
			{
				clientHelloExtensions.AddExtension(new EarlyDataIndicationExtension(null, HandshakeMessageType.ClientHello));
			}
			if (handshakeSettings.AllowPostHandshakeAuthentication)
			{
				clientHelloExtensions.AddExtension(PostHandshakeAuthExtension.Default);
			}
			var hasLegacyParameters = handshakeSettings.LegacyTlsParameters.IsSome;
			TlsParameters legacyParameters = null;
			if (hasLegacyParameters)
			{
				// UnsafeGetValue is reached only after IsSome has been checked. The legacy
				// parameters may add further TLS 1.3 extensions to the list.
				legacyParameters = handshakeSettings.LegacyTlsParameters.UnsafeGetValue();
				legacyParameters.GenerateTls13ExtensionsFromTlsParameters(clientHelloExtensions);
			}
			
			// https://tlswg.github.io/tls13-spec/#rfc.section.4.2.11
			// When multiple PreSharedKeyExtensions are provided, the "binders" values computed for each PSK MUST be computed over the same data.
			// However, when sending a new ClientHello (e.g., in response to a HelloRetryRequest),... the entire ClientHello MUST be regenerated,...
			var pskSessionTickets = handshakeSettings.PskSessionTickets;
			// PSK is offered only with key exchange modes present and at least one valid ticket,
			// whether the settings hold one ticket or an array.
			var hasValidPskTickets = isPskKeyExchangeModeExtensionPresent
				&&
				(pskSessionTickets.HasOneItem && pskSessionTickets.OneItem.IsValid
					|| (pskSessionTickets.HasArray && pskSessionTickets.ItemsView.Any(ticket => ticket.IsValid)));
			var pskExtension = Optional<PresharedKeyExtension>.None;
			if (handshakeSettings.IsClientHelloPaddingRequired)
			{
				// Padding is added with zero length and sized later by ApplyPadding. It is added
				// before the PSK extension, so pre_shared_key stays the last extension, as TLS 1.3
				// requires.
				var paddingExtension = new PaddingExtension(0, HandshakeMessageType.ClientHello);
				clientHelloExtensions.AddExtension(paddingExtension);
			}
			if (hasValidPskTickets)
			{
				// The truncated extension is kept in pskExtension so the full binders can be
				// filled in later for the same identities.
				var truncatedPsk = PskSessionTicketCommonLogic.CreateTruncatedPskExtension(pskSessionTickets);
				clientHelloExtensions.AddExtension(truncatedPsk);
				pskExtension = truncatedPsk;
			}
			var clientHello = new ClientHelloMessage(
					ProtocolVersion.ClientHelloVersion,
					clientRandom,
					legacySessionId,
					message.AllowedCipherSuitesIds,
					ClientHelloMessage.LEGACY_COMPRESSION_METHOD,
					clientHelloExtensions,
					pskExtension);
			// ApplyLegacyParameters may yield a different message object than clientHello.
			var result = hasLegacyParameters ? clientHello.ApplyLegacyParameters(legacyParameters) : clientHello;
			if (handshakeSettings.IsClientHelloPaddingRequired)
			{
				// Pads the hello up to the configured minimum size in bytes.
				result.ApplyPadding(handshakeSettings.ClientHelloMinSizeInBytes);
			}
			var clientHelloCreationResult = result.IsTruncated ? createClientHelloWithFullPsks(result, handshakeSettings, pskExtension, pskSessionTickets) : result;
			// The reference comparison detects when a replacement message is returned. The
			// original is disposed then, or on error, so only the message actually returned stays
			// alive.
			if (clientHelloCreationResult.HasError || (object)clientHelloCreationResult.Value != (object)clientHello)
			{
				clientHello.Dispose();
			}
			return clientHelloCreationResult;
		}

		private Tls13Result<ClientHelloMessage> createClientHelloWithFullPsks(
			ClientHelloMessage clientHello,
			HandshakeSettings handshakeSettings,
			Optional<PresharedKeyExtension> truncatedPresharedKeyExtension,
			OneItemOrArray<PskSessionTicket> validPskSessionTickets)
		{
			// The truncated hello's serialized bytes are kept on the message as TruncatedRawData.
			// Under TLS 1.3, PSK binders are computed over the ClientHello with the binders left
			// out.
			var fullyTruncatedClientHelloRawData = MessageSerializer.Serialize(clientHello);
			clientHello.TruncatedRawData = fullyTruncatedClientHelloRawData;
			var identities = truncatedPresharedKeyExtension.UnsafeGetValue().OfferedPsks.Identities;
			var clientHelloCreationResult = PskSessionTicketCommonLogic.CreateClientHelloWithFullPskExtension(
				clientHello,
				handshakeSettings,
				validPskSessionTickets,
				identities,
				_pskTicketService,
				_pskBinderService);
			if (clientHelloCreationResult.HasValue)
			{
				var clientHelloMessagePskTicketsPair = clientHelloCreationResult.Value;
				var ticketsWithEarlySecrets = clientHelloMessagePskTicketsPair.TicketsWithEarlySecrets;
				// The helper yields either one ticket or an array. Both forms are recorded for the
				// later secret derivation.
				if (ticketsWithEarlySecrets.HasOneItem)
				{
					PskTickets.Add(ticketsWithEarlySecrets.OneItem);
				}
				else
				{
					PskTickets.AddRange(ticketsWithEarlySecrets.Items);
				}
				return clientHelloMessagePskTicketsPair.NewClientHelloMessage;
			}
			return clientHelloCreationResult.Error;
		}

		/// <summary>
		/// Passes the configured protocol versions through unchanged into the supported versions
		/// extension.
		/// </summary>
		private static OneItemOrArray<ProtocolVersion> getSupportedVersions(HandshakeSettings settings)
		{
			return settings.ProtocolVersions;
		}
	}
}
