using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.Security.Cryptography;
using PskKeyExchangeMode = Rebex.Net.Tls13.HandshakeProtocol.Extensions.PskKeyExchangeMode;
using NamedGroup = global::xaaom.NamedGroup;
using EndpointRole = global::velmetor.EndpointRole;

namespace Rebex.Net.Tls13
{
	/// <summary>
	/// Client handshake state that waits for the ServerHello (or HelloRetryRequest) message.
	/// </summary>
	internal class ClientWaitForServerHelloState
		: ClientWaitForHandshakeState
	{
		private const string supportedVersionsExtensionInvalidNumberOfExtensions =
			"SupportedVersions extension - invalid number of extensions (expected 1).";

		private const string supportedVersionsExtensionDoesNotHaveValidSelectedVersion =
			"SupportedVersions extension - SupportedVersions does not have valid SelectedVersion property.";

		private const string supportedVersionsExtensionUnexpectedVersion =
			"SupportedVersions extension - expected TLS 1.3 version.";

		private const string helloRetryRequestAlreadyReceived =
			"HelloRetryRequest message - received HelloRetryRequestMessage, but one was already processed.";

		private const string helloRetryRequestServerKeyShareInvalid =
			"KeyShare extension - unexpected KeyShareEntry. KeyShareClientHello extension does not allow server entry.";

		private const string keyShareExtensionInvalidNumberOfExtensions =
			"KeyShare extension - invalid number of extensions (expected 1).";

		private const string keyShareExtensionGroupsNotEqual =
			"KeyShare extension - KeyShareHelloRetryRequest.SelectedGroup != KeyShareServerHello.ServerShare.Group.";

		private const string serverHelloUnexpectedLegacyCompressionMethod =
			"ServerHello message - unexpected LegacyCompressionMethod value.";

		private const string serverHelloUnexpectedCipherSuite =
			"ServerHello message - unexpected CipherSuite value. ClientHello does not allow cipher suite.";

		private const string serverHelloFoundOldTlsVersion =
			"ServerHello message - found old TLS version flag in the Random value.";

		private const string serverHelloNotEchoLegacySessionId =
			"ServerHello message - unexpected LegacySessionIdEcho value. ClientHello has different LegacySessionId value.";

		private const string serverHelloAlpnExtensionPresent =
			"AppLayerProtocolNegotiation extension is not allowed in ServerHello message.";

		private const string serverHelloPskExtensionPresent =
			"PresharedKey extension is not allowed in ServerHello message.";

		private const string pskExtensionSelectedIdentityOutOfRange =
			"PresharedKeyExtension.SelectedIdentity out of range.";

		private const string pskAndCipherSuiteDoNotMatch =
			"Server hash algorithm in cipher suite does not match PSK ticket hash algorithm.";

		private const string pskExchangeModeMismatchPskDheKeClientPsk =
			"ClientHello does not allow PskDHeKe in the PskKeyExchangeModesExtension, but ServerHello contains KeyServerShare extension.";

		private const string pskExchangeModeMismatchPskOnlyKeClientPsk =
			"ClientHello does not allow Psk(only)ke in the PskKeyExchangeModesExtension, but ServerHello does not contain KeyServerShare extension.";

		private const string keyShareExtensionInvalidServerKeyShare =
			"KeyShare extension - invalid server key share (public key).";

		private readonly IBinderEntryService _binderEntryService;

		private readonly TlsConnectionInfo _tlsConnectionInfo;

		private readonly IHashingServiceProvider _hashingServiceProvider;

		private readonly IKeyScheduleFactory _keyScheduleFactory;

		private readonly ITls13PublicPrivatePairGenerator _privatePublicKeyPairGenerator;

		/// <summary>
		/// Initializes a new instance of the <see cref="ClientWaitForServerHelloState"/> class.
		/// </summary>
		/// <param name="stateManager">The state manager.</param>
		/// <param name="previousState">The previous handshake state.</param>
		/// <param name="context">The handshake context.</param>
		/// <param name="privatePublicKeyPairGenerator">The generator of key shares for supported groups.</param>
		/// <param name="hashServiceProvider">The store of hashing algorithm functions.</param>
		/// <param name="keyScheduleFactory">The factory of key schedules.</param>
		/// <param name="binderEntryService">The service that allows generation of PSK binder value based on specific context.</param>
		/// <param name="tlsConnectionInfo">The parameters negotiated for this connection.</param>
		public ClientWaitForServerHelloState(ClientHandshakeStateManager stateManager, ClientWaitForHandshakeState previousState, ClientHandshakeContext context, ITls13PublicPrivatePairGenerator privatePublicKeyPairGenerator, IHashingServiceProvider hashServiceProvider, IKeyScheduleFactory keyScheduleFactory, IBinderEntryService binderEntryService, TlsConnectionInfo tlsConnectionInfo)
			: base(stateManager, context, previousState, TlsHandshakeState.WaitForServerHello)
		{
			if (privatePublicKeyPairGenerator == null)
			{
				throw new ArgumentNullException(nameof(privatePublicKeyPairGenerator));
			}
			if (hashServiceProvider == null)
			{
				throw new ArgumentNullException(nameof(hashServiceProvider));
			}
			if (binderEntryService == null)
			{
				throw new ArgumentNullException(nameof(binderEntryService));
			}
			if (tlsConnectionInfo == null)
			{
				throw new ArgumentNullException(nameof(tlsConnectionInfo));
			}

			_privatePublicKeyPairGenerator = privatePublicKeyPairGenerator;
			_hashingServiceProvider = hashServiceProvider;
			_keyScheduleFactory = keyScheduleFactory;
			_binderEntryService = binderEntryService;
			_tlsConnectionInfo = tlsConnectionInfo;
		}

		/// <summary>
		/// Processes the received ServerHello message.
		/// </summary>
		/// <param name="message">The received message.</param>
		/// <returns>
		/// Result of processing.
		/// </returns>
		protected override Result<HandshakeTransition> ProcessHandshakeMessage(ServerHelloMessage message)
		{
			if (message.IsHelloRetryRequest)
			{
				return ProcessHelloRetryRequestMessage(message);
			}

			// Steps run in order and stop at the first failure. The PSK and key share checks run
			// before anything is stored, so a rejected ServerHello leaves no selected ticket or
			// key derivation behind.
			return from tlsVersion in CheckServerHelloVersion(message)
				   from s1 in CheckAlpnExtensionNotPresent(message)
				   from clientHello in Result.Success(LastClientHello.GetValue())
				   from firstClientHello in Result.Success(FirstClientHello.GetValue())
				   from cipherSuite in CheckCommonServerHelloFields(message, clientHello)
				   from selection in ParseServerKeyExchange(message, clientHello)
				   from s2 in CheckServerRespectsClientPskExchangeMode(selection, clientHello)
				   from s3 in CheckPskHashCompatibility(selection.PreSharedKey, cipherSuite)
				   let supportedGroups = clientHello.GetExtension(TlsExtensionType.SupportedGroups).GetValue().As<SupportedGroupsExtension>()
				   from s4 in CheckServerKeyShare(selection.KeyShare, supportedGroups)
				   from s5 in StoreSelectedPsk(selection.PreSharedKey)
				   from keyDerivation in GetKeyDerivation(cipherSuite)
				   from s6 in StoreKeyDerivation(keyDerivation)
				   let secrets = GetComponent<KeyExchangeStore>(HandshakeComponent.KeyExchange).GetValue().Secrets
				   from earlyKeySchedule in GetEarlyKeySchedule(selection, secrets)
				   from transcript in AppendToTranscript(message)
				   from handshakeKeySchedule in DeriveHandshakeKeySchedule(earlyKeySchedule, selection.KeyShare, cipherSuite)
				   let namedGroup = selection.KeyShare.MapOrElse(keyShare => keyShare.ServerShare.Group, () => NamedGroup.None)
				   let logged = LogNegotiatedParameters(selection, tlsVersion, namedGroup, cipherSuite)
				   from s7 in ConfigureCipher(tlsVersion, namedGroup, cipherSuite)
				   select new HandshakeTransition(ClientHandshakeStates.Create(this, TlsHandshakeState.WaitForEncryptedExtensions, StateManager));
		}

		/// <summary>
		/// Processes Hello Retry Request.
		/// </summary>
		/// <param name="helloMessage">The Server Hello message.</param>
		/// <returns>Result of processing with the new ClientHello to send.</returns>
		protected virtual Result<HandshakeTransition> ProcessHelloRetryRequestMessage(ServerHelloMessage helloMessage)
		{
			// The transcript append comes after the version and "first retry" checks, but before
			// the field checks. A second HelloRetryRequest is rejected without touching the
			// transcript.
			return from tlsVersion in CheckServerHelloVersion(helloMessage)
				   from s1 in CheckHelloRetryIsFirst()
				   from transcript in AppendToTranscript(helloMessage)
				   from clientHello in Result.Success(LastClientHello.GetValue())
				   from cipherSuite in CheckCommonServerHelloFields(helloMessage, clientHello)
				   from keyShareRequest in ParseHelloRetryKeyShare(helloMessage)
				   let clientKeyShareExtension = clientHello.GetExtension(TlsExtensionType.KeyShare).GetValue()
				   let supportedGroups = clientHello.GetExtension(TlsExtensionType.SupportedGroups).GetValue().As<SupportedGroupsExtension>()
				   from s2 in CheckHelloRetryKeyShare(keyShareRequest, supportedGroups)
				   from s3 in CheckHelloRetryKeyShareNotOffered(keyShareRequest, clientKeyShareExtension)
				   from cookie in ParseCookie(helloMessage)
				   let extensions = NewExtensionsList(clientHello, cookie, keyShareRequest)
				   let hashAlgorithmId = _hashingServiceProvider.GetHashAlgorithmId(cipherSuite)
				   from messageHash in CreateMessageHash(clientHello, hashAlgorithmId)
				   from newClientHello in NewClientHello(messageHash, helloMessage, cipherSuite, extensions)
				   from sentMessage in SendMessage(newClientHello)
				   from s4 in AppendToTranscript(sentMessage)
				   select new HandshakeTransition(this, newClientHello);
		}

		/// <summary>
		/// Checks that the server respects the PSK key exchange modes allowed by the client.
		/// </summary>
		/// <param name="selection">The key share and PSK selected by the server.</param>
		/// <param name="clientHello">The ClientHello sent to the server.</param>
		/// <returns>Check result.</returns>
		private static Result<Unit> CheckServerRespectsClientPskExchangeMode(ServerKeyExchangeSelection selection, ClientHelloMessage clientHello)
		{
			// Mode rules only apply to a resumed session. A full handshake already required a key
			// share in ParseServerKeyExchange.
			if (selection.PreSharedKey.IsNone)
			{
				return Unit.Value;
			}

			PskModesExtension modes = clientHello.GetExtension(TlsExtensionType.PskKeyExchangeModes).GetValue().As<PskModesExtension>();
			Optional<KeyShareServerHelloExtension> keyShare = selection.KeyShare;

			// The client allowed only psk_ke, so a server key share means the server used a DHE
			// mode the client did not offer. If both modes are allowed, either answer passes.
			if (modes.AllowsPskKe() && !modes.AllowsPskDheKe() && keyShare.HasValue)
			{
				return HandshakeError.IllegalParameter("ClientWaitForServerHelloState/checkServerRespectsClientPskExchangeMode - " + pskExchangeModeMismatchPskDheKeClientPsk);
			}

			// The client allowed only psk_dhe_ke, so a missing key share means the server fell
			// back to a PSK-only mode the client did not offer.
			if (!modes.AllowsPskKe() && modes.AllowsPskDheKe() && keyShare.IsNone)
			{
				return HandshakeError.IllegalParameter("ClientWaitForServerHelloState/checkServerRespectsClientPskExchangeMode - " + pskExchangeModeMismatchPskOnlyKeClientPsk);
			}

			return Unit.Value;
		}

		/// <summary>
		/// Logs the negotiated parameters and the session resumption mode.
		/// </summary>
		private Unit LogNegotiatedParameters(ServerKeyExchangeSelection selection, TlsVersion tlsVersion, NamedGroup group, StandardCipherSuite cipherSuite)
		{
			Logging.Write(Logger, LogLevel.Info, "TLS", "Negotiating {0}, {1}, {2}.", TlsFormatter.FormatVersion(tlsVersion), TlsFormatter.FormatGroup(group), TlsFormatter.FormatCipherSuite(cipherSuite));

			if (selection.PreSharedKey.HasValue)
			{
				// The mode is inferred from the reply: a key share alongside the PSK means
				// psk_dhe_ke, otherwise psk_ke.
				PskKeyExchangeMode pskExchangeMode = selection.KeyShare.HasValue ? PskKeyExchangeMode.psk_dhe_ke : PskKeyExchangeMode.psk_ke;
				Logging.Write(Logger, LogLevel.Info, "TLS", "Trying to resume session using PSK ticket in {0} mode.", (object)TlsFormatter.FormatMode(pskExchangeMode));

				// The ticket identity is dumped only at Verbose level, so the extra formatting is
				// skipped otherwise.
				if (Logging.IsEnabled(Logger, LogLevel.Verbose))
				{
					SessionTicket ticket = selection.PreSharedKey.GetValue().Ticket;
					Logging.WriteData(Logger, LogLevel.Verbose, "TLS", StringUtil.Format("PSK session ticket (created: {0:yyyy-MM-dd HH:mm:ss}, valid to: {1:yyyy-MM-dd HH:mm:ss}).", ticket.CreatedOn, ticket.ValidUntil), ticket.Identity.Value);
				}
			}

			return Unit.Value;
		}

		/// <summary>
		/// Checks if Server Hello message has correct version.
		/// </summary>
		/// <param name="message">The message to check.</param>
		/// <returns><see cref="Result"/> object that represents the result of operation.</returns>
		private static Result<TlsVersion> CheckServerHelloVersion(ServerHelloMessage message)
		{
			//First, we need to check for TLS version downgrade (see RFC 8446 - section 4.1.3)
			if (message.HelloRandomContainsOldTlsVersion())
			{
				return HandshakeError.IllegalParameter("ClientWaitForServerHelloState/checkServerHelloVersion - " + serverHelloFoundOldTlsVersion);
			}

			Optional<TlsExtension> extension = message.GetExtension(TlsExtensionType.SupportedVersions);
			if (extension.IsNone)
			{
				// The extension is mandatory in a TLS 1.3 ServerHello. Its absence is reported
				// with the same "expected 1" text as a wrong count.
				return HandshakeError.IllegalParameter("ClientWaitForServerHelloState/checkServerHelloVersion - " + supportedVersionsExtensionInvalidNumberOfExtensions);
			}

			SupportedVersionsServerHelloExtension supportedVersionsExtension = extension.GetValue().As<SupportedVersionsServerHelloExtension>();
			if (!supportedVersionsExtension.HasSelectedVersion)
			{
				return HandshakeError.IllegalParameter("ClientWaitForServerHelloState/checkServerHelloVersion - " + supportedVersionsExtensionDoesNotHaveValidSelectedVersion);
			}

			// Only TLS 1.3 is accepted here, so the returned version is always Tls13.
			if (supportedVersionsExtension.SelectedVersion != TlsVersion.Tls13)
			{
				return HandshakeError.IllegalParameter("ClientWaitForServerHelloState/checkServerHelloVersion - " + supportedVersionsExtensionUnexpectedVersion);
			}

			return supportedVersionsExtension.SelectedVersion;
		}

		/// <summary>
		/// Replaces the first ClientHello by its message hash (used in the transcript after Hello Retry Request).
		/// </summary>
		private Result<ClientHelloMessage> CreateMessageHash(ClientHelloMessage clientHello, HashingAlgorithmId hashAlgorithmId)
		{
			// The hash algorithm is disposed as soon as the message hash is built. WithMessageHash
			// must not keep it for later use.
			using (HashingAlgorithm hashAlgorithm = _hashingServiceProvider.CreateHashAlgorithm(hashAlgorithmId))
			{
				return clientHello.WithMessageHash(hashAlgorithm);
			}
		}

		/// <summary>
		/// Checks the legacy session, compression method and cipher suite of the server message.
		/// </summary>
		private static Result<StandardCipherSuite> CheckCommonServerHelloFields(ServerHelloMessage message, ClientHelloMessage clientHello)
		{
			return from s1 in CheckLegacySession(message, clientHello)
				   from s2 in CheckCompressionMethod(message)
				   from cipherSuite in CheckCipherSuite(message, clientHello)
				   select cipherSuite;
		}

		/// <summary>
		/// Checks if message is first Hello Retry Request message.
		/// </summary>
		/// <returns><see cref="Result"/> object that represents the result of operation.</returns>
		private Result<Unit> CheckHelloRetryIsFirst()
		{
			// Only one HelloRetryRequest is allowed per handshake. HelloRetryRequest is checked
			// here, not set, so it must be recorded by other code once a retry is processed.
			if (!HelloRetryRequest.HasValue)
			{
				return Result.Success(Unit.Value);
			}

			return HandshakeError.UnexpectedMessage("ClientWaitForServerHelloState/checkIsFirstHelloRetry - " + helloRetryRequestAlreadyReceived);
		}

		/// <summary>
		/// Creates the extensions list of the new ClientHello sent after Hello Retry Request.
		/// </summary>
		/// <param name="clientHello">The previous ClientHello.</param>
		/// <param name="cookie">The cookie sent by the server, if any.</param>
		/// <param name="keyShareRequest">The key share requested by the server.</param>
		/// <returns>The new extensions list.</returns>
		private TlsExtensionList NewExtensionsList(ClientHelloMessage clientHello, Optional<CookieExtension> cookie, KeyShareHelloRetryRequestExtension keyShareRequest)
		{
			NamedGroup selectedGroup = keyShareRequest.SelectedGroup;
			KeyExchangeStore keyExchanges = GetComponent<KeyExchangeStore>(HandshakeComponent.KeyExchange).GetValue();
			// A new key pair is generated for the group the server asked for and added to the key
			// exchange store. DeriveHandshakeKeySchedule later looks it up by group, and the
			// lookup must succeed when the ServerHello answers in that group.
			KeyAgreement keyAgreement = _privatePublicKeyPairGenerator.GenerateKeyAgreement(EndpointRole.Client, selectedGroup);
			keyExchanges.Add(keyAgreement);

			TlsExtensionList extensions = TlsExtensionList.Create();
			// When the server sent a cookie, it is echoed first in the new ClientHello.
			if (cookie.HasValue)
			{
				extensions.Append(cookie.GetValue());
			}

			KeyShareClientHelloExtension keyShare = new KeyShareClientHelloExtension(new KeyShareEntry(keyShareRequest.SelectedGroup, keyAgreement.PublicKey), HandshakeComponent.ClientHello);
			extensions.Append(keyShare);

			foreach (TlsExtension extension in clientHello.Extensions)
			{
				// KeyShare is replaced by the new single-group share. EarlyData is dropped after a
				// retry. PreSharedKey is dropped here because NewClientHello adds a fresh one only
				// if some PSK still matches the cipher suite's hash.
				if (extension.Type != TlsExtensionType.KeyShare && extension.Type != TlsExtensionType.EarlyData && extension.Type != TlsExtensionType.PreSharedKey)
				{
					extensions.Append(extension);
				}
			}

			return extensions;
		}

		/// <summary>
		/// Gets the cookie extension from Hello Retry Request, if present.
		/// </summary>
		private static Result<Optional<CookieExtension>> ParseCookie(ServerHelloMessage message)
		{
			Optional<TlsExtension> extension = message.GetExtension(TlsExtensionType.Cookie);
			// A missing cookie is not an error; this step always succeeds.
			return extension.HasValue ? Optional.Some(extension.GetValue().As<CookieExtension>()) : Optional.None<CookieExtension>();
		}

		/// <summary>
		/// Checks that the group requested by Hello Retry Request was not already offered in the ClientHello key shares.
		/// </summary>
		private static Result<Unit> CheckHelloRetryKeyShareNotOffered(KeyShareHelloRetryRequestExtension keyShareRequest, TlsExtension clientKeyShareExtension)
		{
			KeyShareClientHelloExtension clientKeyShare = clientKeyShareExtension.As<KeyShareClientHelloExtension>();
			NamedGroup selectedGroup = keyShareRequest.SelectedGroup;

			// A retry asking for a group the client already sent a share for would change nothing,
			// so it is rejected.
			foreach (KeyShareEntry entry in clientKeyShare.ClientShares)
			{
				if (EqualityComparer<NamedGroup>.Default.Equals(entry.Group, selectedGroup))
				{
					return HandshakeError.IllegalParameter("ClientWaitForServerHelloState/checkHelloRetryKeyShareRespectsClientKeyShares - " + helloRetryRequestServerKeyShareInvalid);
				}
			}

			return Unit.Value;
		}

		/// <summary>
		/// Parses <see cref="KeyShareHelloRetryRequestExtension"/> extension from <paramref name="helloMessage"/>.
		/// </summary>
		/// <param name="helloMessage">The message with the extension.</param>
		/// <returns>The extension if successful.</returns>
		private static Result<KeyShareHelloRetryRequestExtension> ParseHelloRetryKeyShare(ServerHelloMessage helloMessage)
		{
			Optional<TlsExtension> ksExtension = helloMessage.GetExtension(TlsExtensionType.KeyShare);
			if (ksExtension.IsNone)
			{
				// A HelloRetryRequest without a key share is rejected here. The same method
				// re-reads the stored retry in CheckServerKeyShare.
				return HandshakeError.IllegalParameter("ClientWaitForServerHelloState/parseHelloRetryKeyShare - " + keyShareExtensionInvalidNumberOfExtensions);
			}

			KeyShareHelloRetryRequestExtension keyShareRequest = ksExtension.GetValue().As<KeyShareHelloRetryRequestExtension>();
			return keyShareRequest;
		}

		/// <summary>
		/// Checks if the group requested by Hello Retry Request is among the groups supported by the client.
		/// </summary>
		/// <param name="keyShareRequest">Key share extension to check.</param>
		/// <param name="supportedGroups">Groups offered by the client.</param>
		/// <returns>
		/// Success if <paramref name="keyShareRequest" /> is valid. Failed otherwise.
		/// </returns>
		private static Result<Unit> CheckHelloRetryKeyShare(KeyShareHelloRetryRequestExtension keyShareRequest, SupportedGroupsExtension supportedGroups)
		{
			// The requested group must come from the client's supported_groups list. An empty list
			// rejects every request.
			if (!supportedGroups.Groups.Exists(group => EqualityComparer<NamedGroup>.Default.Equals(group, keyShareRequest.SelectedGroup)))
			{
				return HandshakeError.IllegalParameter("ClientWaitForServerHelloState/checkHelloRetryKeyShare - " + helloRetryRequestServerKeyShareInvalid);
			}

			return Unit.Value;
		}

		/// <summary>
		/// Gets the key derivation for given cipher suite.
		/// </summary>
		private Result<KeyDerivation> GetKeyDerivation(StandardCipherSuite cipherSuite)
		{
			KeyDerivation keyDerivation = _hashingServiceProvider.GetKeyDerivation(cipherSuite);
			return Result.Success(keyDerivation);
		}

		/// <summary>
		/// Stores the key derivation selected for the connection.
		/// </summary>
		private Result<Unit> StoreKeyDerivation(KeyDerivation keyDerivation)
		{
			SelectedKeyDerivation = Optional.Some(keyDerivation);
			return Unit.Value;
		}

		/// <summary>
		/// Checks if the server key share uses a group offered by the client and requested by Hello Retry Request.
		/// </summary>
		private Result<Unit> CheckServerKeyShare(Optional<KeyShareServerHelloExtension> keyShare, SupportedGroupsExtension supportedGroups)
		{
			if (keyShare.HasValue)
			{
				NamedGroup serverGroup = keyShare.GetValue().ServerShare.Group;
				// The server's group must be one the client listed as supported.
				if (!supportedGroups.Groups.Exists(group => EqualityComparer<NamedGroup>.Default.Equals(group, serverGroup)))
				{
					return HandshakeError.IllegalParameter("ClientWaitForServerHelloState/checkServerKeyShare - " + helloRetryRequestServerKeyShareInvalid);
				}

				if (HelloRetryRequest.IsNone)
				{
					return Unit.Value;
				}

				ServerHelloMessage helloRetryRequest = HelloRetryRequest.GetValue();
				return ParseHelloRetryKeyShare(helloRetryRequest).Bind<KeyShareHelloRetryRequestExtension, Unit>(keyShareRequest =>
				{
					// After a retry, the ServerHello must use exactly the group the retry
					// requested; the client holds a new share only for that group.
					if (serverGroup != keyShareRequest.SelectedGroup)
					{
						return HandshakeError.IllegalParameter("ClientWaitForServerHelloState/checkServerKeyShare - " + keyShareExtensionGroupsNotEqual);
					}

					return Unit.Value;
				});
			}

			// A retry that requested a new share but was answered without any key share is
			// rejected, even when a PSK was chosen.
			if (HelloRetryRequest.HasValue)
			{
				return HandshakeError.IllegalParameter("ClientWaitForServerHelloState/checkServerKeyShare - " + keyShareExtensionGroupsNotEqual);
			}

			return Unit.Value;
		}

		/// <summary>
		/// Derives the handshake key schedule from the early key schedule and the (EC)DHE shared secret.
		/// </summary>
		private Result<KeySchedule> DeriveHandshakeKeySchedule(KeySchedule earlyKeySchedule, Optional<KeyShareServerHelloExtension> keyShare, StandardCipherSuite cipherSuite)
		{
			KeyExchangeStore keyExchanges = GetComponent<KeyExchangeStore>(HandshakeComponent.KeyExchange).GetValue();
			try
			{
				NamedGroup? group = null;
				Optional<KeyAgreement> sharedSecret = Optional<KeyAgreement>.None;
				if (keyShare.HasValue)
				{
					KeyShareServerHelloExtension serverKeyShare = keyShare.GetValue();
					group = serverKeyShare.ServerShare.Group;
					// This assumes the store holds a key agreement for the server's group.
					// CheckServerKeyShare and the retry path keep that true for groups the client
					// generated.
					KeyAgreement keyAgreement = keyExchanges.Get(group.Value);
					sharedSecret = keyAgreement.Agree(serverKeyShare.ServerShare.KeyExchange, EndpointRole.Client);
				}

				KeySchedule keySchedule = _keyScheduleFactory.CreateHandshakeKeySchedule(earlyKeySchedule, SelectedKeyDerivation.GetValue(), sharedSecret, group, cipherSuite);
				CurrentKeySchedule = keySchedule;
				return keySchedule;
			}
			finally
			{
				// The store is released whether agreement succeeds or throws, so private key
				// material does not outlive this step.
				keyExchanges.Release();
			}
		}

		/// <summary>
		/// Gets the early key schedule of the selected PSK or creates one without PSK.
		/// </summary>
		private Result<KeySchedule> GetEarlyKeySchedule(ServerKeyExchangeSelection selection, HandshakeSecrets secrets)
		{
			KeyDerivation keyDerivation = SelectedKeyDerivation.GetValue();
			KeySchedule keySchedule;
			if (selection.PreSharedKey.HasValue)
			{
				GeneratedPreSharedKey psk = selection.PreSharedKey.GetValue();
				// A resumed session reuses the early schedule built when the PSK was offered, so
				// the binders and the early secret match.
				keySchedule = psk.EarlyKeySchedule;
			}
			else
			{
				// Without a PSK the early secret starts from a string of zero bytes, one per byte
				// of the hash output. For example, a 32-byte hash gives 32 zero bytes.
				SecretValue zeroPsk = new SecretValue(ByteArrays.Zeros(keyDerivation.HashSize));
				keySchedule = _keyScheduleFactory.CreateEarlyKeySchedule(Settings, zeroPsk, keyDerivation, secrets.Snapshot());
			}

			CurrentKeySchedule = keySchedule;
			return CurrentKeySchedule.GetValue();
		}

		/// <summary>
		/// Parses the server key share and the PSK chosen by the server.
		/// </summary>
		/// <param name="message">The Server Hello message.</param>
		/// <param name="clientHello">The ClientHello sent to the server.</param>
		/// <returns>The key share and PSK selected by the server.</returns>
		private Result<ServerKeyExchangeSelection> ParseServerKeyExchange(ServerHelloMessage message, ClientHelloMessage clientHello)
		{
			Optional<TlsExtension> keyShareExtension = message.GetExtension(TlsExtensionType.KeyShare);
			Optional<TlsExtension> pskExtension = message.GetExtension(TlsExtensionType.PreSharedKey);
			bool hasPskExtension = pskExtension.HasValue;

			// A PSK extension in the reply is only valid if the client offered one; otherwise it
			// is reported as an unsupported extension.
			if (!clientHello.OffersPreSharedKey)
			{
				if (hasPskExtension)
				{
					return HandshakeError.UnsupportedExtension("ClientWaitForServerHelloState/parseServerKeyShare - " + serverHelloPskExtensionPresent);
				}
			}

			//The server's chosen PSK.
			Optional<GeneratedPreSharedKey> pskChosen = Optional<GeneratedPreSharedKey>.None;

			if (hasPskExtension)
			{
				PreSharedKeyExtension psk = pskExtension.GetValue().As<PreSharedKeyExtension>();
				ushort selectedIdentity = psk.SelectedIdentity;

				// SelectedIdentity is a zero-based index into the offered list. For example, with
				// 2 PSKs offered, only 0 and 1 are valid. With none offered, every value fails.
				if (selectedIdentity >= OfferedPreSharedKeys.Count)
				{
					return HandshakeError.IllegalParameter("ClientWaitForServerHelloState/parseServerKeyShare - " + pskExtensionSelectedIdentityOutOfRange);
				}

				//SelectedIdentity is the zero based index of the server's chosen PSK.
				GeneratedPreSharedKey pskTicket = OfferedPreSharedKeys[selectedIdentity];
				// The ticket is marked used as soon as the server picks it, before the remaining
				// checks. A later failure still leaves it marked.
				pskTicket.Ticket.MarkUsed();
				pskChosen = pskTicket;
			}

			Optional<KeyShareServerHelloExtension> keyShare = Optional<KeyShareServerHelloExtension>.None;

			// A key share is required in a full handshake. With a PSK it is optional, but if
			// present it is still validated.
			if (!hasPskExtension || keyShareExtension.HasValue)
			{
				if (keyShareExtension.IsNone)
				{
					return HandshakeError.IllegalParameter("ClientWaitForServerHelloState/parseServerKeyShare - " + keyShareExtensionInvalidNumberOfExtensions);
				}

				KeyShareServerHelloExtension keyShareResponse = keyShareExtension.GetValue().As<KeyShareServerHelloExtension>();

				// The server's public value is checked for its group before any key agreement uses
				// it.
				if (!_privatePublicKeyPairGenerator.CheckValidity(EndpointRole.Client, keyShareResponse.ServerShare.Group, keyShareResponse.ServerShare.KeyExchange))
				{
					return HandshakeError.IllegalParameter("ClientWaitForServerHelloState/parseServerKeyShare - " + keyShareExtensionInvalidServerKeyShare);
				}

				keyShare = keyShareResponse;
			}

			ServerKeyExchangeSelection selection = new ServerKeyExchangeSelection();
			selection.KeyShare = keyShare;
			selection.PreSharedKey = pskChosen;
			return new Result<ServerKeyExchangeSelection>(selection);
		}

		/// <summary>
		/// Checks if LegacyCompressionMethod property in ServerHello has correct value.
		/// </summary>
		/// <param name="message">The ServerHello with the property to check.</param>
		/// <returns>
		/// <see cref="Result"/> object that represents the result of operation. Success if property has correct value.
		/// Failed otherwise.
		/// </returns>
		private static Result<Unit> CheckCompressionMethod(ServerHelloMessage message)
		{
			// TLS 1.3 allows only the null compression method, which is 0.
			if (message.LegacyCompressionMethod != 0)
			{
				return HandshakeError.IllegalParameter("ClientWaitForServerHelloState/checkCompressionMethod - " + serverHelloUnexpectedLegacyCompressionMethod);
			}

			return Unit.Value;
		}

		/// <summary>
		/// Checks if the cipher suite selected by the server was offered in the ClientHello.
		/// </summary>
		private static Result<StandardCipherSuite> CheckCipherSuite(ServerHelloMessage message, ClientHelloMessage clientHello)
		{
			if (!clientHello.CipherSuites.Contains(message.CipherSuite))
			{
				// This message lacks the " - " separator that the other errors use.
				return HandshakeError.IllegalParameter("ClientWaitForServerHelloState/checkCipherSuites" + serverHelloUnexpectedCipherSuite);
			}

			// The cast assumes every offered suite value maps to StandardCipherSuite.
			return (StandardCipherSuite)message.CipherSuite;
		}

		/// <summary>
		/// Checks if ALPN extension is present in ServerHello message.
		/// </summary>
		/// <param name="message">The ServerHello that must not contain ALPN extension.</param>
		/// <returns>
		/// Status of operation. Success if ALPN extension is not present. Failed otherwise.
		/// </returns>
		private static Result<Unit> CheckAlpnExtensionNotPresent(ServerHelloMessage message)
		{
			if (message.HasExtension(TlsExtensionType.ApplicationLayerProtocolNegotiation))
			{
				return HandshakeError.IllegalParameter("ClientWaitForServerHelloState/checkAlpnExtensionNotPresent - " + serverHelloAlpnExtensionPresent);
			}

			return Unit.Value;
		}

		/// <summary>
		/// Checks if ServerHello contains the correct server legacy_session_id_echo property.
		/// </summary>
		/// <param name="message">The ServerHello with the property to check.</param>
		/// <param name="clientHello">The ClientHello sent to the server.</param>
		/// <returns>
		/// <see cref="Result"/> object that represents the result of operation.
		/// Success only if the property is correct. Failed otherwise.
		/// </returns>
		private static Result<Unit> CheckLegacySession(ServerHelloMessage message, ClientHelloMessage clientHello)
		{
			// The lengths are compared first, so the byte comparison only runs over equal-length
			// buffers. Two empty IDs compare equal.
			if (message.LegacySessionIdEcho.Length != clientHello.LegacySessionId.Length
				|| !BufferUtil.AreEqual(message.LegacySessionIdEcho.ToArray(), 0, clientHello.LegacySessionId.ToArray(), 0, clientHello.LegacySessionId.Length))
			{
				return HandshakeError.IllegalParameter("ClientWaitForServerHelloState/checkLegacySession - " + serverHelloNotEchoLegacySessionId);
			}

			return Unit.Value;
		}

		/// <summary>
		/// Checks if the hash algorithm of the selected cipher suite matches the hash algorithm of the chosen PSK ticket.
		/// </summary>
		/// <param name="pskForSessionResumption">The PSK chosen by the server, if any.</param>
		/// <param name="chosenCipherSuite">Connection cipher suite.</param>
		/// <returns>Result of the check.</returns>
		private Result<Unit> CheckPskHashCompatibility(Optional<GeneratedPreSharedKey> pskForSessionResumption, StandardCipherSuite chosenCipherSuite)
		{
			if (pskForSessionResumption.IsNone)
			{
				return Unit.Value;
			}

			GeneratedPreSharedKey psk = pskForSessionResumption.GetValue();
			HashingAlgorithmId cipherSuiteAlgorithm = _hashingServiceProvider.GetHashAlgorithmId(chosenCipherSuite);
			// A PSK can only be used with a cipher suite that has the same hash. Otherwise the
			// binder and early schedule would not fit the handshake hash.
			if (psk.HashAlgorithm == cipherSuiteAlgorithm)
			{
				return Result.Success(Unit.Value);
			}

			return HandshakeError.IllegalParameter("ClientWaitForServerHelloState/checkPskHashCompatibilityResult - " + pskAndCipherSuiteDoNotMatch);
		}

		/// <summary>
		/// Creates the new ClientHello sent in response to Hello Retry Request.
		/// </summary>
		/// <param name="messageHash">The first ClientHello replaced by its message hash.</param>
		/// <param name="helloRetryRequest">The Hello Retry Request message.</param>
		/// <param name="cipherSuite">The cipher suite selected by the server.</param>
		/// <param name="extensions">The extensions of the new ClientHello.</param>
		/// <returns>The new ClientHello.</returns>
		private Result<ClientHelloMessage> NewClientHello(ClientHelloMessage messageHash, ServerHelloMessage helloRetryRequest, StandardCipherSuite cipherSuite, TlsExtensionList extensions)
		{
			HashingAlgorithmId hashAlgorithmId = _hashingServiceProvider.GetHashAlgorithmId(cipherSuite);
			// Only PSKs whose hash matches the retry's cipher suite are re-offered. The offered
			// list is rebuilt, so SelectedIdentity indexes into this reduced set.
			GeneratedPreSharedKey[] compatiblePsks = OfferedPreSharedKeys.Where(psk => psk.HashAlgorithm == hashAlgorithmId).ToArray();
			OfferedPreSharedKeys.Clear();

			if (!compatiblePsks.Any())
			{
				// With no compatible PSK, the new hello offers just the retry's cipher suite and
				// keeps the earlier random, session ID and compression methods.
				return new ClientHelloMessage(messageHash.LegacyVersion, messageHash.Random, messageHash.LegacySessionId, new ushort[] { (ushort)cipherSuite }, messageHash.LegacyCompressionMethods, extensions);
			}

			OfferedPreSharedKeys.AddRange(compatiblePsks);
			IEnumerable<SessionTicket> tickets = compatiblePsks.Select(psk => psk.Ticket);
			PreSharedKeyExtension pskExtension = PskHelper.CreateOffer(tickets.ToArray());
			extensions.Add(pskExtension.Type, pskExtension);

			ClientHelloMessage clientHello = new ClientHelloMessage(messageHash.LegacyVersion, messageHash.Random, messageHash.LegacySessionId, new ushort[] { (ushort)cipherSuite }, messageHash.LegacyCompressionMethods, extensions, pskExtension);
			// The truncated encoding, which is the hello up to the binders, must be set before the
			// binders are computed, because they are computed over it.
			ReadOnlyBuffer<byte> truncatedBytes = HandshakeEncoder.EncodeTruncated(clientHello);
			clientHello.TruncatedBytes = truncatedBytes;

			// The binders cover the message hash, then the HelloRetryRequest, then the truncated
			// new hello, in that order.
			ReadOnlyBuffer<byte> transcriptPrefix = ArrayHelper.Concat<byte>(messageHash.EncodedBytes, helloRetryRequest.EncodedBytes);
			return PskHelper.AddBinders(clientHello, compatiblePsks, pskExtension.Binders.Length, transcriptPrefix, _binderEntryService);
		}

		/// <summary>
		/// Stores the session ticket of the PSK chosen by the server.
		/// </summary>
		private Result<Unit> StoreSelectedPsk(Optional<GeneratedPreSharedKey> selectedPsk)
		{
			UsedSessionTicket = OptionExtensions.Map(selectedPsk, psk => psk.Ticket);
			return Unit.Value;
		}

		/// <summary>
		/// Configures the negotiated cipher of the connection.
		/// </summary>
		private Result<Unit> ConfigureCipher(TlsVersion tlsVersion, NamedGroup group, StandardCipherSuite cipherSuite)
		{
			// Only the version, group and suite are passed; the last argument is always null here.
			TlsCipher tlsCipher = TlsFormatter.CreateCipher(tlsVersion, group, cipherSuite, null);
			_tlsConnectionInfo.Cipher = tlsCipher;

			return Unit.Value;
		}

		/// <summary>
		/// Key share and PSK selected by the server.
		/// </summary>
		private class ServerKeyExchangeSelection
		{
			public Optional<KeyShareServerHelloExtension> KeyShare { get; set; }

			public Optional<GeneratedPreSharedKey> PreSharedKey { get; set; }
		}
	}
}
