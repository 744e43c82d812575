/*
 * Processes, on the client side of a TLS 1.3 handshake, the server's reply to a ClientHello, which
 * is either a ServerHello or a HelloRetryRequest. For a ServerHello, one query chain over Result
 * values checks the version, session id echo, compression, cipher suite and PSK/key share choice,
 * then stores the key derivation, derives the early and handshake secrets, publishes connection
 * info and moves to the EncryptedExtensions stage. For a HelloRetryRequest, the request is
 * validated, a new key pair is made for the server's chosen group, the first ClientHello is
 * replaced by its message hash, and a second ClientHello is built, encoded and recorded. Both
 * paths share base-stage state: OfferedTickets, ReceivedHelloRetryRequest, CurrentKeyDerivation,
 * CurrentSecret and the KeyShareState holding the client's private keys.
 */
using System.Collections.Generic;
using System.Linq;
using Rebex.Security.Cryptography;
using ExtensionType = global::ollck.ExtensionType;
using NamedGroup = global::xaaom.NamedGroup;

namespace Rebex.Net.Tls13.Protocol.ServerHandshake.TrafficKeyStage
{
	/// <summary>
	/// Processes the ServerHello or HelloRetryRequest message received by the client.
	/// </summary>
	internal class ServerHelper : HandshakeStage
	{
		#region Constants

		private const string TSupportedVersionsMsgErrorNumberOfRequest = "SupportedVersions extension - invalid number of extensions (expected 1).";
		private const string TSupportedVersionsMsgErrorBadValue = "SupportedVersions extension - SupportedVersions does not have valid SelectedVersion property.";
		private const string TSupportedVersionsMsgErrorTls13Version = "SupportedVersions extension - expected TLS 1.3 version.";
		private const string THelloRetryRequestMsgErrorRetryRequest = "HelloRetryRequest message - received HelloRetryRequestMessage, but one was already processed.";
		private const string TKeyShareMsgErrorUnexpectedKeyShareEntry = "KeyShare extension - unexpected KeyShareEntry. KeyShareClientHello extension does not allow server entry.";
		private const string TKeyShareMsgErrorNumberOfRequest = "KeyShare extension - invalid number of extensions (expected 1).";
		private const string TKeyShareMsgErrorNotUseable = "KeyShare extension - KeyShareHelloRetryRequest.SelectedGroup != KeyShareServerHello.ServerShare.Group.";
		private const string TServerHelloMessageErrorUnexpectedCompressionMethod = "ServerHello message - unexpected LegacyCompressionMethod value.";
		private const string TServerHelloMessageErrorCipherSuite = "ServerHello message - unexpected CipherSuite value. ClientHello does not allow cipher suite.";
		private const string TServerHelloMessageErrorDowngradeFlag = "ServerHello message - found old TLS version flag in the Random value.";
		private const string TServerHelloMessageErrorLegacySessionIdEcho = "ServerHello message - unexpected LegacySessionIdEcho value. ClientHello has different LegacySessionId value.";
		private const string TServerHelloMessageErrorApplicationLayerProtocol = "AppLayerProtocolNegotiation extension is not allowed in ServerHello message.";
		private const string TServerHelloMessageErrorPresharedKey = "PresharedKey extension is not allowed in ServerHello message.";
		private const string TPreSharedKeyErrorSelectedIdentityOutOfRange = "PresharedKeyExtension.SelectedIdentity out of range.";
		private const string TPreSharedKeyErrorHashAlgorithmMismatch = "Server hash algorithm in cipher suite does not match PSK ticket hash algorithm.";
		private const string TKeyShareErrorPskDheKeNotSupported = "ClientHello does not allow PskDHeKe in the PskKeyExchangeModesExtension, but ServerHello contains KeyServerShare extension.";
		private const string TKeyShareErrorPskKeIsSupported = "ClientHello does not allow Psk(only)ke in the PskKeyExchangeModesExtension, but ServerHello does not contain KeyServerShare extension.";
		private const string TKeyShareErrorInvalidServerKeyShare = "KeyShare extension - invalid server key share (public key).";

		#endregion

		#region Fields

		/// <summary>
		/// Computes PSK binders for the second ClientHello; only the HelloRetryRequest path uses
		/// it.
		/// </summary>
		private readonly PskBinderCalculator _binderCalculator;
		private readonly ConnectionInfoHolder _connectionInfoHolder;
		private readonly CryptographyProvider _cryptoProvider;
		/// <summary>
		/// Derives the early and handshake secrets.
		/// </summary>
		private readonly KeyScheduleBuilder _keySchedule;
		/// <summary>
		/// Validates the server's public key and creates the key pair for a group the server asks
		/// for in a HelloRetryRequest.
		/// </summary>
		private readonly NamedGroupFactory _namedGroupFactory;

		#endregion

		#region Construstors

		/// <summary>
		/// Initializes a new instance of the <see cref="ServerHelper"/> class.
		/// </summary>
		/// <param name="context">The handshake context.</param>
		/// <param name="previousStage">The previous handshake stage.</param>
		/// <param name="settings">The handshake settings.</param>
		/// <param name="namedGroupFactory">The named group factory.</param>
		/// <param name="cryptoProvider">The cryptography provider.</param>
		/// <param name="keySchedule">The key schedule.</param>
		/// <param name="binderCalculator">The PSK binder calculator.</param>
		/// <param name="connectionInfoHolder">The holder of the negotiated connection parameters.</param>
		public ServerHelper(HandshakeContext context, HandshakeStage previousStage, HandshakeSettings settings, NamedGroupFactory namedGroupFactory, CryptographyProvider cryptoProvider, KeyScheduleBuilder keySchedule, PskBinderCalculator binderCalculator, ConnectionInfoHolder connectionInfoHolder)
			: base(context, settings, previousStage, HandshakeStageKind.ServerHello)
		{
			// Four of the injected dependencies are rejected when null; keySchedule is stored as
			// given.
			if (namedGroupFactory == null) {
				throw new System.ArgumentNullException(StringTable.Get(37045));
			}

			if (cryptoProvider == null) {
				throw new System.ArgumentNullException(StringTable.Get(37019));
			}

			if (binderCalculator == null) {
				throw new System.ArgumentNullException(StringTable.Get(37074));
			}

			if (connectionInfoHolder == null) {
				throw new System.ArgumentNullException(StringTable.Get(36925));
			}

			_namedGroupFactory = namedGroupFactory;
			_cryptoProvider = cryptoProvider;
			_keySchedule = keySchedule;
			_binderCalculator = binderCalculator;
			_connectionInfoHolder = connectionInfoHolder;
		}

		#endregion

		#region Message Processing

		/// <summary>
		/// Processes the received ServerHello message.
		/// </summary>
		/// <param name="serverHello">The ServerHello message.</param>
		protected override Result<StageTransition> ProcessMessage(ServerHelloMessage serverHello)
		{
			// A HelloRetryRequest arrives as a ServerHelloMessage, so it is detected here and
			// handled on its own path before any ServerHello checks run.
			if (serverHello.IsHelloRetryRequest) {
				return ProcessHelloRetryRequest(serverHello);
			}

			// Order matters: CheckServerKeyShare reads the supported groups the ClientHello must
			// carry; StoreKeyDerivation must run before DeriveEarlySecret and
			// DeriveHandshakeSecret, which read CurrentKeyDerivation; and ServerHello is recorded
			// after the early secret is derived but before the handshake secret, so only the
			// handshake secret derivation follows a transcript that includes it. The group is
			// NamedGroup.None in a PSK-only exchange.
			return from version in ReadNegotiatedVersion(serverHello)
				   from alpnChecked in CheckNoApplicationProtocol(serverHello)
				   from clientHello in ResultExtensions.Ok(CurrentClientHello.GetValue())
				   from initialClientHello in ResultExtensions.Ok(InitialClientHello.GetValue())
				   from suite in NegotiateCipherSuite(serverHello, clientHello)
				   from selection in SelectKeyExchange(serverHello, clientHello)
				   from modeChecked in CheckPskKeyExchangeMode(selection, clientHello)
				   from hashChecked in CheckTicketHashAlgorithm(selection.PskTicket, suite)
				   let supportedGroups = clientHello.GetExtension(ExtensionType.SupportedGroups).GetValue().As<SupportedGroupsExtension>()
				   from groupChecked in CheckServerKeyShare(selection.KeyShare, supportedGroups)
				   from pskStored in StoreSelectedPsk(selection.PskTicket)
				   from keyDerivation in CreateKeyDerivation(suite)
				   from keyDerivationStored in StoreKeyDerivation(keyDerivation)
				   let derivationContext = this.GetState<KeyShareState>(HandshakeMessageType.KeyShareData).GetValue().Context
				   from earlySecret in DeriveEarlySecret(selection, derivationContext)
				   from recordedHello in RecordMessage(serverHello)
				   from handshakeSecret in DeriveHandshakeSecret(earlySecret, selection.KeyShare, suite)
				   let @group = selection.KeyShare.Match(keyShare => keyShare.ServerShare.Group, () => NamedGroup.None)
				   let logged = LogNegotiatedParameters(selection, version, @group, suite)
				   from stored in StoreConnectionInfo(version, @group, suite)
				   select new StageTransition(StageFactory.Create(this, HandshakeStageKind.EncryptedExtensions, StageOptions));
		}

		/// <summary>
		/// Processes the received HelloRetryRequest message and prepares the second ClientHello.
		/// </summary>
		/// <param name="retryRequest">The HelloRetryRequest message.</param>
		protected virtual Result<StageTransition> ProcessHelloRetryRequest(ServerHelloMessage retryRequest)
		{
			// The HelloRetryRequest is recorded before the first ClientHello is replaced by its
			// message hash. The result passes this stage and the second ClientHello to the
			// transition.
			return from version in ReadNegotiatedVersion(retryRequest)
				   from firstRetry in CheckNoPreviousHelloRetryRequest()
				   from recordedRetry in RecordMessage(retryRequest)
				   from clientHello in ResultExtensions.Ok(CurrentClientHello.GetValue())
				   from suite in NegotiateCipherSuite(retryRequest, clientHello)
				   from retryKeyShare in ReadRetryKeyShare(retryRequest)
				   let clientKeyShare = clientHello.GetExtension(ExtensionType.KeyShare).GetValue()
				   let supportedGroups = clientHello.GetExtension(ExtensionType.SupportedGroups).GetValue().As<SupportedGroupsExtension>()
				   from groupSupported in CheckRetryGroupSupported(retryKeyShare, supportedGroups)
				   from groupNotOffered in CheckKeyShareNotAlreadyOffered(retryKeyShare, clientKeyShare)
				   from cookie in ReadCookie(retryRequest)
				   let extensions = BuildRetryExtensions(clientHello, cookie, retryKeyShare)
				   let hashAlgorithm = _cryptoProvider.GetHashAlgorithm(suite)
				   from hashedClientHello in ApplyMessageHash(clientHello, hashAlgorithm)
				   from retryClientHello in CreateRetryClientHello(hashedClientHello, retryRequest, suite, extensions)
				   from encodedHello in EncodeMessage(retryClientHello)
				   from recordedHello in RecordMessage(encodedHello)
				   select new StageTransition(this, (HandshakeMessage)retryClientHello);
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Enforces the client's advertised psk_key_exchange_modes against what the server did: if
		/// the client allowed only psk_ke, the server must not send a key share; if it allowed only
		/// psk_dhe_ke, the server must send one. When both modes are allowed either outcome passes,
		/// and without a selected ticket there is nothing to check.
		/// </summary>
		private static Result<Unit> CheckPskKeyExchangeMode(KeyExchangeSelection selection, ClientHelloMessage clientHello)
		{
			Optional<PskTicket> ticket = selection.PskTicket;
			if (ticket.IsNone) {
				return Unit.Value;
			}

			Optional<Extension> modesExtension = clientHello.GetExtension(ExtensionType.PskKeyExchangeModes);
			PskKeyExchangeModesExtension modes = modesExtension.GetValue().As<PskKeyExchangeModesExtension>();
			Optional<ServerKeyShareExtension> keyShare = selection.KeyShare;

			if (modes.AllowsPskOnly() && !modes.AllowsPskWithDhe() && keyShare.HasValue) {
				return TlsErrors.IllegalParameter(StringTable.Get(48651));
			}

			if (!modes.AllowsPskOnly() && modes.AllowsPskWithDhe() && keyShare.IsNone) {
				return TlsErrors.IllegalParameter(StringTable.Get(49089));
			}

			return Unit.Value;
		}

		/// <summary>
		/// Writes the negotiated version, group and cipher suite, and for a resumed session the PSK
		/// mode, which is psk_dhe_ke when a key share came with the ticket and psk_ke otherwise.
		/// Identity label, age and raw bytes are written only when verbose logging is enabled.
		/// </summary>
		private Unit LogNegotiatedParameters(KeyExchangeSelection selection, ProtocolVersion version, NamedGroup group, StandardCipherSuite suite)
		{
			LogExtensions.WriteFormat(Logger, LogSeverity.Info, StringTable.Get(55376), StringTable.Get(38474), new object[] { TlsDescriptions.DescribeVersion(version), TlsDescriptions.DescribeGroup(group), TlsDescriptions.DescribeCipherSuite(suite) });

			if (selection.PskTicket.HasValue) {
				Rebex.Net.Tls13.HandshakeProtocol.Extensions.PskKeyExchangeMode mode = selection.KeyShare.HasValue
					? Rebex.Net.Tls13.HandshakeProtocol.Extensions.PskKeyExchangeMode.psk_dhe_ke
					: Rebex.Net.Tls13.HandshakeProtocol.Extensions.PskKeyExchangeMode.psk_ke;
				LogExtensions.Write(Logger, LogSeverity.Info, StringTable.Get(55376), StringTable.Get(48274), TlsDescriptions.DescribePskMode(mode));

				if (LogExtensions.IsEnabled(Logger, LogSeverity.Verbose)) {
					PskIdentity identity = selection.PskTicket.GetValue().Identity;
					LogExtensions.WriteData(Logger, LogSeverity.Verbose, StringTable.Get(55376), StringUtil.Format(StringTable.Get(38812), identity.Label, identity.Age), identity.Data.Bytes);
				}
			}

			return Unit.Value;
		}

		/// <summary>
		/// The downgrade marker is checked first: per RFC 8446 a TLS 1.3 server negotiating an
		/// older version sets the end of Random to a fixed pattern, so finding it means the
		/// handshake must fail. Then supported_versions must be present, carry a selected version,
		/// and that version must be TLS 1.3.
		/// </summary>
		private static Result<ProtocolVersion> ReadNegotiatedVersion(ServerHelloMessage serverHello)
		{
			if (serverHello.HasDowngradeMarker()) {
				return TlsErrors.IllegalParameter(StringTable.Get(48345));
			}

			Optional<Extension> extension = serverHello.GetExtension(ExtensionType.SupportedVersions);
			if (extension.IsNone) {
				return TlsErrors.IllegalParameter(StringTable.Get(48223));
			}

			SupportedVersionsExtension supportedVersions = extension.GetValue().As<SupportedVersionsExtension>();
			if (!supportedVersions.HasSelectedVersion) {
				return TlsErrors.IllegalParameter(StringTable.Get(48601));
			}

			if (supportedVersions.SelectedVersion != ProtocolVersion.Tls13) {
				return TlsErrors.IllegalParameter(StringTable.Get(45728));
			}

			return supportedVersions.SelectedVersion;
		}

		/// <summary>
		/// Produces the form of the first ClientHello where its transcript bytes are replaced by a
		/// message hash, as RFC 8446 requires after a HelloRetryRequest. The hash context is
		/// disposed as soon as WithMessageHash returns.
		/// </summary>
		private Result<ClientHelloMessage> ApplyMessageHash(ClientHelloMessage clientHello, HashingAlgorithmId hashAlgorithm)
		{
			using (HashContext hasher = _cryptoProvider.CreateHashAlgorithm(hashAlgorithm)) {
				return clientHello.WithMessageHash(hasher);
			}
		}

		/// <summary>
		/// Shared by both paths: a HelloRetryRequest must also echo the session id, use null
		/// compression and pick one of the offered suites.
		/// </summary>
		private static Result<StandardCipherSuite> NegotiateCipherSuite(ServerHelloMessage serverHello, ClientHelloMessage clientHello)
		{
			return from sessionIdChecked in CheckSessionIdEcho(serverHello, clientHello)
				   from compressionChecked in CheckCompressionMethod(serverHello)
				   from suite in SelectCipherSuite(serverHello, clientHello)
				   select suite;
		}

		/// <summary>
		/// RFC 8446 allows at most one HelloRetryRequest per handshake; a second one fails with
		/// unexpected_message.
		/// </summary>
		private Result<Unit> CheckNoPreviousHelloRetryRequest()
		{
			if (!ReceivedHelloRetryRequest.HasValue) {
				return ResultExtensions.Ok(Unit.Value);
			}

			return TlsErrors.UnexpectedMessage(StringTable.Get(45776));
		}

		/// <summary>
		/// Creates a key pair for the server's selected group and adds it to the key share state,
		/// where DeriveHandshakeSecret later finds it by group. The new list starts with the
		/// cookie, if any, then the single new key share, then every original extension except
		/// key_share, early_data and pre_shared_key: the old shares are replaced, early data is
		/// dropped, and pre_shared_key is added back in CreateRetryClientHello.
		/// </summary>
		private ExtensionList BuildRetryExtensions(ClientHelloMessage clientHello, Optional<CookieExtension> cookie, HelloRetryKeyShareExtension retryKeyShare)
		{
			NamedGroup group = retryKeyShare.SelectedGroup;
			KeyShareState keyShareState = this.GetState<KeyShareState>(HandshakeMessageType.KeyShareData).GetValue();
			KeyPair keyPair = _namedGroupFactory.CreateKeyPair(group);
			keyShareState.AddKeyPair(keyPair);

			ExtensionList extensions = ExtensionList.Create();
			if (cookie.HasValue) {
				extensions.Append(cookie.GetValue());
			}

			ClientKeyShareExtension keyShareExtension = new ClientKeyShareExtension(new KeyShareEntry(retryKeyShare.SelectedGroup, keyPair.PublicKey), HandshakeMessageType.ClientHello);
			extensions.Append(keyShareExtension);

			foreach (Extension extension in clientHello.Extensions) {
				if (extension.Type != ExtensionType.KeyShare && extension.Type != ExtensionType.EarlyData && extension.Type != ExtensionType.PreSharedKey) {
					extensions.Append(extension);
				}
			}

			return extensions;
		}

		/// <summary>
		/// The cookie is optional; the Result wrapper only lets this step join the query chain.
		/// </summary>
		private static Result<Optional<CookieExtension>> ReadCookie(ServerHelloMessage retryRequest)
		{
			Optional<Extension> extension = retryRequest.GetExtension(ExtensionType.Cookie);
			Optional<CookieExtension> cookie;
			if (!extension.HasValue) {
				cookie = Optional.None<CookieExtension>();
			} else {
				cookie = Optional.Some(extension.GetValue().As<CookieExtension>());
			}

			return cookie;
		}

		/// <summary>
		/// The server may not request a group the client already sent a share for; for example, if
		/// the first ClientHello carried an x25519 share and the retry asks for x25519, this fails.
		/// </summary>
		private static Result<Unit> CheckKeyShareNotAlreadyOffered(HelloRetryKeyShareExtension retryKeyShare, Extension clientKeyShare)
		{
			ClientKeyShareExtension keyShares = clientKeyShare.As<ClientKeyShareExtension>();
			NamedGroup group = retryKeyShare.SelectedGroup;
			foreach (KeyShareEntry entry in keyShares.Entries) {
				if (EqualityComparer<NamedGroup>.Default.Equals(entry.Group, group)) {
					return TlsErrors.IllegalParameter(StringTable.Get(46014));
				}
			}

			return Unit.Value;
		}

		/// <summary>
		/// A HelloRetryRequest must name a group in key_share; without it the request is rejected.
		/// </summary>
		private static Result<HelloRetryKeyShareExtension> ReadRetryKeyShare(ServerHelloMessage retryRequest)
		{
			Optional<Extension> extension = retryRequest.GetExtension(ExtensionType.KeyShare);
			if (extension.IsNone) {
				return TlsErrors.IllegalParameter(StringTable.Get(45920));
			}

			return extension.GetValue().As<HelloRetryKeyShareExtension>();
		}

		/// <summary>
		/// The requested group must be one the client listed in supported_groups.
		/// </summary>
		private static Result<Unit> CheckRetryGroupSupported(HelloRetryKeyShareExtension retryKeyShare, SupportedGroupsExtension supportedGroups)
		{
			if (!supportedGroups.Groups.Exists(group => EqualityComparer<NamedGroup>.Default.Equals(group, retryKeyShare.SelectedGroup))) {
				return TlsErrors.IllegalParameter(StringTable.Get(45288));
			}

			return Unit.Value;
		}

		/// <summary>
		/// Wrapped in Ok only so the call fits the query chain.
		/// </summary>
		private Result<KeyDerivation> CreateKeyDerivation(StandardCipherSuite suite)
		{
			return ResultExtensions.Ok(_cryptoProvider.CreateKeyDerivation(suite));
		}

		private Result<Unit> StoreKeyDerivation(KeyDerivation keyDerivation)
		{
			CurrentKeyDerivation = Optional.Some(keyDerivation);
			return Unit.Value;
		}

		/// <summary>
		/// When the server sent a key share, its group must be in the client's supported_groups,
		/// and after a HelloRetryRequest it must equal the group that request selected, re-read
		/// from the stored request. When no key share came but a HelloRetryRequest was received,
		/// the handshake fails with the same error as a group mismatch.
		/// </summary>
		private Result<Unit> CheckServerKeyShare(Optional<ServerKeyShareExtension> keyShare, SupportedGroupsExtension supportedGroups)
		{
			if (keyShare.HasValue) {
				ServerKeyShareExtension serverKeyShare = keyShare.GetValue();
				NamedGroup group = serverKeyShare.ServerShare.Group;
				if (!supportedGroups.Groups.Exists(supported => EqualityComparer<NamedGroup>.Default.Equals(supported, group))) {
					return TlsErrors.IllegalParameter(StringTable.Get(45131));
				}

				if (ReceivedHelloRetryRequest.IsNone) {
					return Unit.Value;
				}

				return ResultExtensions.Bind<HelloRetryKeyShareExtension, Unit>(ReadRetryKeyShare(ReceivedHelloRetryRequest.GetValue()), retryKeyShare => {
					if (group != retryKeyShare.SelectedGroup) {
						return TlsErrors.IllegalParameter(StringTable.Get(45354));
					}

					return Unit.Value;
				});
			}

			if (ReceivedHelloRetryRequest.HasValue) {
				return TlsErrors.IllegalParameter(StringTable.Get(45354));
			}

			return Unit.Value;
		}

		/// <summary>
		/// With a key share, finds the private key the client made for the server's group and pairs
		/// it with the server's public value; without one (psk_ke), no agreement input and no group
		/// are passed. The key share state is cleared in the finally block, so it happens whether
		/// derivation succeeds or throws.
		/// </summary>
		private Result<Secret> DeriveHandshakeSecret(Secret earlySecret, Optional<ServerKeyShareExtension> keyShare, StandardCipherSuite suite)
		{
			KeyShareState keyShareState = this.GetState<KeyShareState>(HandshakeMessageType.KeyShareData).GetValue();
			try {
				NamedGroup? group = default(NamedGroup?);
				Optional<KeyAgreementInput> agreement = Optional<KeyAgreementInput>.None;
				if (keyShare.HasValue) {
					ServerKeyShareExtension serverKeyShare = keyShare.GetValue();
					group = serverKeyShare.ServerShare.Group;
					KeyPair keyPair = keyShareState.GetKeyPair(group.Value);
					agreement = new KeyAgreementInput(keyPair.Algorithm, keyPair.PrivateKey, serverKeyShare.ServerShare.KeyExchange);
				}

				// CurrentKeyDerivation is set earlier in the chain by StoreKeyDerivation.
				Secret handshakeSecret = _keySchedule.DeriveHandshakeSecret(earlySecret, CurrentKeyDerivation.GetValue(), agreement, group, suite);
				CurrentSecret = handshakeSecret;
				return handshakeSecret;
			} finally {
				keyShareState.Clear();
			}
		}

		/// <summary>
		/// A resumed session uses the early secret stored with the selected ticket; otherwise the
		/// early secret is derived from a zero-filled input as long as the suite's hash output,
		/// with a snapshot of the derivation context.
		/// </summary>
		private Result<Secret> DeriveEarlySecret(KeyExchangeSelection selection, DerivationContext derivationContext)
		{
			KeyDerivation keyDerivation = CurrentKeyDerivation.GetValue();
			Secret earlySecret;
			if (selection.PskTicket.HasValue) {
				earlySecret = selection.PskTicket.GetValue().EarlySecret;
			} else {
				SecretKeyMaterial zeros = new SecretKeyMaterial(KeyMaterialUtil.Zeros(keyDerivation.HashLength));
				earlySecret = _keySchedule.DeriveEarlySecret(KeyScheduleContext, zeros, keyDerivation, derivationContext.Snapshot());
			}

			CurrentSecret = earlySecret;
			return CurrentSecret.GetValue();
		}

		/// <summary>
		/// Picks the ticket and key share from the ServerHello. A pre_shared_key in the reply to a
		/// ClientHello that offered none fails with unsupported_extension. SelectedIdentity indexes
		/// OfferedTickets: with two tickets offered, 0 and 1 are valid and 2 fails. The chosen
		/// ticket's identity is marked used.
		/// </summary>
		private Result<KeyExchangeSelection> SelectKeyExchange(ServerHelloMessage serverHello, ClientHelloMessage clientHello)
		{
			Optional<Extension> keyShareExtension = serverHello.GetExtension(ExtensionType.KeyShare);
			Optional<Extension> pskExtension = serverHello.GetExtension(ExtensionType.PreSharedKey);
			bool hasPsk = pskExtension.HasValue;

			if (!clientHello.OffersPsk && hasPsk) {
				return TlsErrors.UnsupportedExtension(StringTable.Get(46734));
			}

			Optional<PskTicket> ticket = Optional<PskTicket>.None;
			if (hasPsk) {
				ushort selectedIdentity = pskExtension.GetValue().As<PreSharedKeyExtension>().SelectedIdentity;
				if (selectedIdentity >= OfferedTickets.Count) {
					return TlsErrors.IllegalParameter(StringTable.Get(46648));
				}

				PskTicket selectedTicket = OfferedTickets[selectedIdentity];
				selectedTicket.Identity.MarkUsed();
				ticket = selectedTicket;
			}

			Optional<ServerKeyShareExtension> keyShare = Optional<ServerKeyShareExtension>.None;
			// A key share is required without a PSK and optional with one; if present it is always
			// validated. With a PSK and no key share, KeyShare stays None, which later means
			// psk_ke.
			if (!hasPsk || keyShareExtension.HasValue) {
				if (keyShareExtension.IsNone) {
					return TlsErrors.IllegalParameter(StringTable.Get(46673));
				}

				ServerKeyShareExtension serverKeyShare = keyShareExtension.GetValue().As<ServerKeyShareExtension>();
				if (!_namedGroupFactory.IsValidPublicKey(serverKeyShare.ServerShare.Group, serverKeyShare.ServerShare.KeyExchange)) {
					return TlsErrors.IllegalParameter(StringTable.Get(47069));
				}

				keyShare = serverKeyShare;
			}

			return new Result<KeyExchangeSelection>(new KeyExchangeSelection { KeyShare = keyShare, PskTicket = ticket });
		}

		/// <summary>
		/// TLS 1.3 permits only the null compression method, value 0.
		/// </summary>
		private static Result<Unit> CheckCompressionMethod(ServerHelloMessage serverHello)
		{
			if (serverHello.LegacyCompressionMethod != 0) {
				return TlsErrors.IllegalParameter(StringTable.Get(46925));
			}

			return Unit.Value;
		}

		/// <summary>
		/// The cast to StandardCipherSuite happens only after the suite is confirmed to be one the
		/// client offered.
		/// </summary>
		private static Result<StandardCipherSuite> SelectCipherSuite(ServerHelloMessage serverHello, ClientHelloMessage clientHello)
		{
			if (!clientHello.CipherSuites.Contains(serverHello.CipherSuite)) {
				return TlsErrors.IllegalParameter(StringTable.Get(46324));
			}

			return (StandardCipherSuite)serverHello.CipherSuite;
		}

		private static Result<Unit> CheckNoApplicationProtocol(ServerHelloMessage serverHello)
		{
			if (serverHello.HasExtension(ExtensionType.ApplicationLayerProtocolNegotiation)) {
				return TlsErrors.IllegalParameter(StringTable.Get(46153));
			}

			return Unit.Value;
		}

		/// <summary>
		/// Lengths are compared first so the byte comparison, which runs over the client's length,
		/// cannot read past a shorter echo; for example, a 32-byte client session id against an
		/// empty echo fails on length alone.
		/// </summary>
		private static Result<Unit> CheckSessionIdEcho(ServerHelloMessage serverHello, ClientHelloMessage clientHello)
		{
			if (serverHello.LegacySessionIdEcho.Count != clientHello.LegacySessionId.Count
				|| !ByteArrayUtil.AreEqual(serverHello.LegacySessionIdEcho.ToArray(), 0, clientHello.LegacySessionId.ToArray(), 0, clientHello.LegacySessionId.Count)) {
				return TlsErrors.IllegalParameter(StringTable.Get(46556));
			}

			return Unit.Value;
		}

		/// <summary>
		/// A resumption ticket can be used only with a suite whose hash matches the one the ticket
		/// was made with; without a ticket this passes.
		/// </summary>
		private Result<Unit> CheckTicketHashAlgorithm(Optional<PskTicket> ticket, StandardCipherSuite suite)
		{
			if (ticket.IsNone) {
				return Unit.Value;
			}

			PskTicket selectedTicket = ticket.GetValue();
			HashingAlgorithmId hashAlgorithm = _cryptoProvider.GetHashAlgorithm(suite);
			if (selectedTicket.HashAlgorithm == hashAlgorithm) {
				return ResultExtensions.Ok(Unit.Value);
			}

			return TlsErrors.IllegalParameter(StringTable.Get(43709));
		}

		/// <summary>
		/// Keeps only the offered tickets whose hash matches the chosen suite and replaces
		/// OfferedTickets with them, so a later SelectedIdentity indexes this filtered order. The
		/// cipher suite list is narrowed to the one suite. Without matching tickets the message
		/// carries no pre_shared_key and no binders.
		/// </summary>
		private Result<ClientHelloMessage> CreateRetryClientHello(ClientHelloMessage clientHello, ServerHelloMessage retryRequest, StandardCipherSuite suite, ExtensionList extensions)
		{
			HashingAlgorithmId hashAlgorithm = _cryptoProvider.GetHashAlgorithm(suite);
			PskTicket[] tickets = OfferedTickets.Where(ticket => ticket.HashAlgorithm == hashAlgorithm).ToArray();
			OfferedTickets.Clear();

			if (!tickets.Any()) {
				return new ClientHelloMessage(clientHello.LegacyVersion, clientHello.Random, clientHello.LegacySessionId, new ushort[] { (ushort)suite }, clientHello.LegacyCompressionMethods, extensions);
			}

			OfferedTickets.AddRange(tickets);
			PreSharedKeyExtension pskExtension = PreSharedKeyHelper.CreateExtension(tickets.Select(ticket => ticket.Identity).ToArray());
			// pre_shared_key is appended last, after all other extensions, as RFC 8446 requires.
			extensions.Add(pskExtension.Type, pskExtension);

			ClientHelloMessage retryClientHello = new ClientHelloMessage(clientHello.LegacyVersion, clientHello.Random, clientHello.LegacySessionId, new ushort[] { (ushort)suite }, clientHello.LegacyCompressionMethods, extensions, pskExtension);
			retryClientHello.EncodedBytes = HandshakeEncoder.Encode(retryClientHello);

			// The binder transcript is the hashed first ClientHello followed by the
			// HelloRetryRequest; the binders' encoded length is passed along with the encoded
			// message.
			var transcript = ArrayUtil.Concat<byte>(clientHello.TranscriptBytes, retryRequest.TranscriptBytes);
			return PreSharedKeyHelper.ComputeBinders(retryClientHello, tickets, pskExtension.Binders.EncodedLength, transcript, _binderCalculator);
		}

		/// <summary>
		/// Stores the chosen ticket's identity, or None when no PSK was accepted.
		/// </summary>
		private Result<Unit> StoreSelectedPsk(Optional<PskTicket> ticket)
		{
			SelectedPskIdentity = OptionalExtensions.Map(ticket, selected => selected.Identity);
			return Unit.Value;
		}

		/// <summary>
		/// Publishes the negotiated version, group and suite through the shared holder.
		/// </summary>
		private Result<Unit> StoreConnectionInfo(ProtocolVersion version, NamedGroup group, StandardCipherSuite suite)
		{
			ConnectionInfo info = TlsDescriptions.CreateConnectionInfo(version, group, suite);
			_connectionInfoHolder.ConnectionInfo = info;
			return Unit.Value;
		}

		#endregion

		#region Nested Types

		/// <summary>
		/// Carries the server's key share and the selected ticket between steps: share only is a
		/// full handshake, ticket only is psk_ke, and both is psk_dhe_ke.
		/// </summary>
		private class KeyExchangeSelection
		{
			public Optional<ServerKeyShareExtension> KeyShare { get; set; }

			public Optional<PskTicket> PskTicket { get; set; }
		}

		#endregion
	}
}
