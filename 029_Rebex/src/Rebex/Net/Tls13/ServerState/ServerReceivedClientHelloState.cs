/*
 * Handles a ClientHello received by a TLS 1.3 server. It validates the legacy fields and required
 * extensions, then picks a cipher suite, an optional PSK resumption ticket, a key exchange group
 * and signature algorithms. It then either answers with a HelloRetryRequest or moves to the
 * negotiated ServerHello state. GetNextMessageStateCore reads the received message and passes it
 * to ProcessReceivedHandshakeMessage, whose core query chains the checks and selections; each
 * returns either a value or a TlsAlert. Selection results travel in two private structs and end up
 * in a ServerSideParameter for the next state, while the SentHelloRetryRequest value changes how
 * the suite is picked and refuses a second retry.
 */
using System;
using System.Linq;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Security.Cryptography;
using NamedGroup = global::xaaom.NamedGroup;

namespace Rebex.Net.Tls13.ServerState
{
	/// <summary>
	/// The selection helpers are mostly static and get everything as arguments; PSK lookup, hashing
	/// and retry handling use the instance fields and inherited state.
	/// </summary>
	internal class ServerReceivedClientHelloState : TlsServerStateBase
	{
		#region Constants

		/// <summary>
		/// Alert descriptions, each appended to a "ServerReceivedClientHelloState/method - " prefix
		/// when an alert is raised; the public ones are reachable from outside this class.
		/// </summary>
		private const string ClientHelloNoOrDuplicateSupportedVersionsExtension = "SupportedVersions extension - invalid number of extensions (expected 1).";
		private const string InvalidSupportedVersionsMessageInClientHello = "SupportedVersions extension - SupportedVersions does not have valid Versions property.";
		private const string ClientHelloRequestsUnsupportedVersion = "SupportedVersions extension - expected Tls13 version.";
		public const string CouldNotFindCommonCipherSuite = "No common cipher suite found.";
		public const string CouldNotFindCipherSuiteSelectedByHelloRetryRequest = "(Updated second) ClientHello does not contain cipher suite selected by the HelloRetryRequest message.";
		public const string CouldNotFindCommonNamedGroup = "No common named group found.";
		public const string CouldNotFindCommonSignatureAlgorithms = "No common signature algorithms.";
		private const string ClientHelloNoOrDuplicateKeyShareExtension = "KeyShare extension - invalid number of extensions (expected 1).";
		private const string ClientHelloNoOrDuplicateSupportedNamedGroupExtension = "SupportedGroups (named group) extension - invalid number of extensions (expected 1).";
		private const string ClientHelloInvalidSupportedNamedGroupExtension = "SupportedGroups (named group) extension - invalid number of extensions (expected 1 because Key Share Extension is not empty).";
		private const string ClientHelloNoOrDuplicateSignatureAlgorithmsExtension = "Signature algorithms extension - invalid number of extensions (expected 1).";
		private const string ClientHelloInvalidLegacyCompressionMethods = "ClientHello.LegacyCompressionMethods must contain exactly one byte, set to zero.";
		private const string ClientHelloPreSharedKeyNotLastExtension = "PresharedKey must be the last extension in the ClientHello.";
		private const string ClientHelloNoPskKeyExchangeModeExtension = "PresharedKey exchange modes extension  - invalid number of extensions (expected 1 because PresharedKeyExtension is present).";
		private const string ClientHelloRequestsInvalidLegacyVersion = "The ClientHello legacy_version field must be set to 0x0303 (TLS 1.2).";
		private const string ClientHelloAlpn_EmptyExtensionDataNotAllowed = "Application-Layer Protocol Negotiation extension (ALPN) - empty extension data is not allowed.";
		private const string ClientHelloSni_EmptyExtensionDataNotAllowed = "Server Name Indication extension (SNI) - empty extension data is not allowed.";
		private const string ClientHelloSni_NameTypeDupllicated = "Server Name Indication extension - server name types shall be unique.";
		private const string ClientHelloKeyShare_PublicKey_Invalid = "KeyShare extension - invalid client key share (public key).";
		#endregion

		/// <summary>
		/// Maps a cipher suite to its hashing algorithm id and creates hash instances, used for
		/// ticket filtering, the ClientHello message hash and the next-state parameters.
		/// </summary>
		private readonly IHashServiceProvider _hashServiceProvider;
		/// <summary>
		/// Looks up tickets by PSK identity and removes a ticket once it is selected.
		/// </summary>
		private readonly IPskSessionTicketService _pskSessionTicketService;
		/// <summary>
		/// Receives the ClientHelloInfo before the negotiated state is created; the next state's
		/// ALPN protocol and certificate are read from that object afterwards.
		/// </summary>
		private readonly IClientHelloNotifyService _clientHelloNotifyService;
		/// <summary>
		/// Checks the client's public key share in SelectNamedGroup.
		/// </summary>
		private readonly IKeyExchangeProvider _keyExchangeProvider;

		public ServerReceivedClientHelloState(
			TlsConnectionContext connectionContext,
			TlsLogWriter logWriter,
			TlsServerStateBase previousState,
			IHashServiceProvider hashServiceProvider,
			IPskSessionTicketService serverPskSessionTicketService,
			IClientHelloNotifyService clientHelloNotifyService,
			IKeyExchangeProvider keyExchangeProvider) : base(connectionContext, logWriter, previousState, ServerStateType.ClientHelloReceived)
		{
			// These services are rejected with ArgumentNullException naming the parameter.
			if (hashServiceProvider == null) throw new ArgumentNullException("hashServiceProvider");
			if (serverPskSessionTicketService == null) throw new ArgumentNullException("serverPskSessionTicketService");
			if (clientHelloNotifyService == null) throw new ArgumentNullException("clientHelloNotifyService");

			_hashServiceProvider = hashServiceProvider;
			_pskSessionTicketService = serverPskSessionTicketService;
			_clientHelloNotifyService = clientHelloNotifyService;
			_keyExchangeProvider = keyExchangeProvider;
		}

		/// <summary>
		/// The base step runs first and its value is not used; ReceivedMessage is then read as the
		/// ClientHello and processed.
		/// </summary>
		protected override NetworkResult<ServerTlsMessageState> GetNextMessageStateCore(TlsContext context)
		{
			return from receivedState in base.GetNextMessageStateCore(context)
				   let clientHello = ReceivedMessage.GetValue()
				   from nextState in ProcessReceivedHandshakeMessage(clientHello)
				   select nextState;
		}

		protected override NetworkResult<ServerTlsMessageState> ProcessReceivedHandshakeMessageCore(ClientHello clientHello)
		{
			// Order matters: the version and compression checks come before extension parsing, the
			// suite must be known before PSK selection because tickets are filtered by its hashing
			// algorithm, and the PSK must be known before the group because PSK-only mode lets the
			// client omit supported groups. The configuration is the parameter stored under the
			// ClientHello handshake type.
			return from legacyVersion in CheckLegacyVersion(clientHello)
				   from version in CheckSupportedVersionExtension(clientHello)
				   from legacyCompressionMethods in CheckLegacyCompression(clientHello)
				   from serverNameIndication in ParseSniExtension(clientHello)
				   from alpn in ParseAlpnExtension(clientHello)
				   let configuration = GetParameter<ServerConfiguration>(HandshakeType.ClientHello).GetValue()
				   let profile = configuration.Profile
				   // common cipher suite is needed
				   from cipherSuite in SelectCipherSuite(clientHello, profile)
				   from psk in TrySelectPskSessionTicket(clientHello, cipherSuite, serverNameIndication)
				   // key exchange group common with client is needed
				   from namedGroup in SelectNamedGroup(clientHello, profile, psk, _keyExchangeProvider)
				   // signature algorithms common with client are needed because server uses them to sign Certificate Verify message
				   from signatureAlgorithms in SelectSignatureAlgorithms(clientHello, profile)
				   from signatureAlgorithmsCert in SelectSignatureAlgorithmsCert(clientHello, signatureAlgorithms.ClientSignatureAlgorithms)
				   let helloRetryRequired = IsHelloRetryRequired(namedGroup, psk)
				   let logged = LogNegotiation(helloRetryRequired, version, namedGroup, cipherSuite, psk)
				   from nextState in CreateNextState(clientHello, version, cipherSuite, namedGroup, psk,
					   signatureAlgorithms.CommonSignatureAlgorithms, signatureAlgorithmsCert, configuration,
					   serverNameIndication, alpn, helloRetryRequired)
				   select nextState;
		}

		#region Extensions check methods

		/// <summary>
		/// Returns None when the client sent no SNI, an IllegalParameter alert when the parsed
		/// extension is empty or repeats a name type, and the parsed value otherwise.
		/// </summary>
		private static NetworkResult<Maybe<ServerNameIndication>> ParseSniExtension(ClientHello clientHello)
		{
			var servernameExtension = clientHello.FindExtension(ExtensionIdentifier.ServerName);

			// SNI extension is optional
			if (servernameExtension.IsNone)
			{
				return Maybe.None<ServerNameIndication>();
			}

			var serverName = servernameExtension.GetValue().ParseAs<ServerNameIndication>();

			if (serverName.IsEmpty())
			{
				// Refer to RFC 6066#3: an empty extension_data field is not allowed in ClientHello.
				return TlsAlert.IllegalParameter("ServerReceivedClientHelloState/parseSniExtension - " + ClientHelloSni_EmptyExtensionDataNotAllowed);
			}

			if (!serverName.HasUniqueNameTypes)
			{
				return TlsAlert.IllegalParameter("ServerReceivedClientHelloState/parseSniExtension - " + ClientHelloSni_NameTypeDupllicated);
			}

			return Maybe.Some(serverName);
		}

		/// <summary>
		/// A missing ALPN extension yields None; a present one must list at least one protocol
		/// name, so both a missing and an empty name list raise IllegalParameter.
		/// </summary>
		private static NetworkResult<Maybe<ApplicationLayerProtocolNegotiationExtension>> ParseAlpnExtension(ClientHello clientHello)
		{
			var alpnExtension = clientHello.FindExtension(ExtensionIdentifier.ApplicationLayerProtocolNegotiation);
			if (alpnExtension.IsNone)
			{
				// ALPN extension is optional
				return Maybe<ApplicationLayerProtocolNegotiationExtension>.None;
			}
			var alpn = alpnExtension.GetValue().ParseAs<ApplicationLayerProtocolNegotiationExtension>();

			if (!alpn.HasProtocolNames || alpn.ProtocolNames.IsEmpty)
			{
				return TlsAlert.IllegalParameter("ServerReceivedClientHelloState/parseAlpnExtension - " + ClientHelloAlpn_EmptyExtensionDataNotAllowed);
			}

			return Maybe.Some(alpn);
		}

		/// <summary>
		/// Without supported_versions the alert is MissingExtension, with no version list it is
		/// IllegalParameter, and if TLS 1.3 is not offered it is HandshakeFailure.
		/// </summary>
		private static NetworkResult<ProtocolVersion> CheckSupportedVersionExtension(ClientHello clientHello)
		{
			var supportedVersionExtension = clientHello.FindExtension(ExtensionIdentifier.SupportedVersions);
			if (supportedVersionExtension.IsNone)
			{
				return TlsAlert.MissingExtension("ServerReceivedClientHelloState/checkSupportedVersionExtension - " + ClientHelloNoOrDuplicateSupportedVersionsExtension);
			}
			var supportedVersions = supportedVersionExtension.GetValue().ParseAs<SupportedVersionsExtension>();
			if (!supportedVersions.HasVersions)
			{
				return TlsAlert.IllegalParameter("ServerReceivedClientHelloState/checkSupportedVersionExtension - " + InvalidSupportedVersionsMessageInClientHello);
			}
			if (supportedVersions.IsTls13Supported())
			{
				// 0x0304 is the TLS 1.3 version code of RFC 8446 and becomes the negotiated
				// version.
				return (ProtocolVersion)(ushort)0x0304;
			}
			return TlsAlert.HandshakeFailure("ServerReceivedClientHelloState/checkSupportedVersionExtension - " + ClientHelloRequestsUnsupportedVersion);
		}

		/// <summary>
		/// Accepts only the one-byte list {0}; for example {} or {0, 1} fails. On success the
		/// unchanged list is returned.
		/// </summary>
		private static NetworkResult<ValueArray<byte>> CheckLegacyCompression(ClientHello clientHello)
		{
			var compression = clientHello.LegacyCompressionMethods;

			if (compression.Count != 1 || clientHello.LegacyCompressionMethods[0] != 0) {
				return TlsAlert.IllegalParameter("ServerReceivedClientHelloState/checkLegacyCompression - " + ClientHelloInvalidLegacyCompressionMethods);
			}
			return clientHello.LegacyCompressionMethods;
		}

		/// <summary>
		/// Success returns the same value it compared against, so the query's legacyVersion is
		/// always ProtocolVersion.Tls12.
		/// </summary>
		private static NetworkResult<ProtocolVersion> CheckLegacyVersion(ClientHello clientHello)
		{
			// RFC 8446: The ClientHello legacy_version field MUST be set to 0x0303
			if (clientHello.LegacyVersion != ProtocolVersion.Tls12)
			{
				return TlsAlert.IllegalParameter("ServerReceivedClientHelloState/checkLegacyVersion - " + ClientHelloRequestsInvalidLegacyVersion);
			}
			return clientHello.LegacyVersion;
		}

		#endregion

		/// <summary>
		/// Returns Unit so it can run as a let clause inside the query. For a retry it logs only
		/// that an HRR is sent. Otherwise it logs the version, group and suite names, and on
		/// resumption the PSK mode: psk_dhe_ke when a key share was chosen, psk_ke when not. Ticket
		/// details are written only at verbose level.
		/// </summary>
		private Unit LogNegotiation(bool helloRetryRequired, ProtocolVersion version, ServerSelectedNamedGroup namedGroup, StandardCipherSuite cipherSuite, Maybe<PskKeyExchange> psk)
		{
			if (helloRetryRequired)
			{
				LogWriter.Write(LogLevel.Info, "TLS", "Sending Hello Retry Request.");
				return Unit.Default;
			}

			LogWriterExtensions.WriteFormat(LogWriter, LogLevel.Info, "TLS", "Negotiating {0}, {1}, {2}.", new object[]
			{
				TlsFriendlyNames.GetVersionName(version),
				TlsFriendlyNames.GetNamedGroupName(namedGroup.SelectedGroup),
				TlsFriendlyNames.GetCipherSuiteName(cipherSuite)
			});
			if (psk.IsSome)
			{
				var pskMode = namedGroup.KeyShare.IsSome ? PskKeyExchangeMode.psk_dhe_ke : PskKeyExchangeMode.psk_ke;
				LogWriterExtensions.WriteFormat(LogWriter, LogLevel.Info, "TLS", "Resuming session using PSK ticket in {0} mode.", (object)TlsFriendlyNames.GetPskModeName(pskMode));
				if (LogWriterExtensions.IsEnabled(LogWriter, LogLevel.Verbose))
				{
					var ticket = psk.GetValue().PskSessionTicket;
					LogWriterExtensions.WriteData(LogWriter, LogLevel.Verbose, "TLS",
						StringUtil.Format("PSK session ticket (created: {0:yyyy-MM-dd HH:mm:ss}, valid to: {1:yyyy-MM-dd HH:mm:ss}).", ticket.TicketCreated, ticket.TicketValidTo),
						ticket.NewSessionTicket.Ticket);
				}
			}
			return Unit.Default;
		}

		/// <summary>
		/// Failing to resume returns None rather than an alert, leading to a full handshake; alerts
		/// come only from a misplaced PreSharedKey extension or a missing PskKeyExchangeModes
		/// extension.
		/// </summary>
		private NetworkResult<Maybe<PskKeyExchange>> TrySelectPskSessionTicket(ClientHello clientHello, StandardCipherSuite cipherSuite, Maybe<ServerNameIndication> serverNameIndication)
		{
			// A server name is required unless global session-resumption settings exist and turn
			// RequireServerName off; with no settings it is required. Without SNI in that case no
			// ticket is looked up at all.
			var serverNameRequired = TlsGlobalSettings.SessionResumption.IsNone || TlsGlobalSettings.SessionResumption.GetValue().RequireServerName;
			if (serverNameIndication.IsNone && serverNameRequired)
			{
				return Maybe.None<PskKeyExchange>();
			}

			var preSharedKeyExtension = clientHello.FindExtension(ExtensionIdentifier.PreSharedKey);
			if (preSharedKeyExtension.IsNone)
			{
				return Maybe.None<PskKeyExchange>();
			}

			// RFC 8446#4.2.11 PreSharedKey extension must be the last extension in the ClientHello
			var lastExtension = clientHello.LastExtension;
			// FindExtension locates PreSharedKey anywhere, so this position test is what rejects
			// it when another extension follows it.
			if (lastExtension.IsNone || lastExtension.GetValue().Id != ExtensionIdentifier.PreSharedKey)
			{
				return TlsAlert.IllegalParameter("ServerReceivedClientHelloState/trySelectPskSessionTicket - " + ClientHelloPreSharedKeyNotLastExtension);
			}

			// Once PreSharedKey has passed the position check, the modes extension is mandatory,
			// and its absence is a HandshakeFailure.
			var modeExtension = clientHello.FindExtension(ExtensionIdentifier.PskKeyExchangeModes);
			if (modeExtension.IsNone)
			{
				return TlsAlert.HandshakeFailure("ServerReceivedClientHelloState/trySelectPskSessionTicket - " + ClientHelloNoPskKeyExchangeModeExtension);
			}

			var keyExchangeModes = modeExtension.GetValue().ParseAs<PskKeyExchangeModesExtension>();
			var preSharedKey = preSharedKeyExtension.GetValue().ParseAs<PreSharedKeyExtension>();
			// A ticket qualifies only if it was stored with the same hashing algorithm id as the
			// suite chosen now.
			var hashingAlgorithmId = _hashServiceProvider.GetHashingAlgorithmId(cipherSuite);

			// Each offered identity is paired with the binder at the same index, and that index is
			// kept in PskKeyExchange. A ticket must also be resumable and still valid. Select is
			// lazy and FirstOrDefault stops at the first Some, so identities after the first match
			// are never looked up.
			var offeredPsks = preSharedKey.OfferedPsks.Identities
				.Select((identity, index) => MaybeExtensions.Map(
					MaybeExtensions.Filter(
						_pskSessionTicketService.FindTicket(identity.Identity),
						ticket => ticket.SessionParameters.HashingAlgorithmId == hashingAlgorithmId && ticket.IsResumable && ticket.IsValid()),
					ticket => new PskKeyExchange(ticket, preSharedKey.OfferedPsks.Binders[index], index, keyExchangeModes)));
			var selectedPsk = offeredPsks.FirstOrDefault(p => p.IsSome);

			// The chosen ticket is removed before the server name comparison, so a ticket rejected
			// for a name mismatch still cannot be presented again.
			selectedPsk = MaybeExtensions.Map(selectedPsk, psk =>
			{
				// a ticket is used only once
				_pskSessionTicketService.RemoveTicket(psk.PskSessionTicket.Key.Id);
				if (!serverNameRequired && serverNameIndication.IsNone)
				{
					return psk;
				}
				// SNI is present here: the early return covers the required-but-absent case and
				// the branch above covers the optional-and-absent case. The ticket's stored names
				// must share at least one name with the client's list.
				var sni = serverNameIndication.GetValue();
				if (!psk.PskSessionTicket.SessionParameters.ServerNames.Intersect(sni.ServerNames).Any())
				{
					return null;
				}
				return psk;
			});

			return selectedPsk;
		}

		/// <summary>
		/// Produces either a retry path or the negotiated path, chosen by helloRetryRequired.
		/// </summary>
		private NetworkResult<ServerTlsMessageState> CreateNextState(
			ClientHello clientHello, ProtocolVersion version, StandardCipherSuite cipherSuite,
			ServerSelectedNamedGroup namedGroup, Maybe<PskKeyExchange> psk,
			ValueArray<SignatureScheme> commonSignatureAlgorithms, ValueArray<SignatureScheme> signatureAlgorithmsCert,
			ServerConfiguration configuration, Maybe<ServerNameIndication> serverNameIndication,
			Maybe<ApplicationLayerProtocolNegotiationExtension> alpn, bool helloRetryRequired)
		{
			if (helloRetryRequired)
			{
				// HRR creation fails with UnexpectedMessage if one was already sent, so a second
				// retry is refused before anything is hashed or sent. NextStates must hold exactly
				// one HelloRetryRequestSent state, since Single throws otherwise.
				return from helloRetryRequest in CreateHelloRetryRequest(clientHello, cipherSuite, namedGroup.SelectedGroup.Value)
					   from messageHash in CreateMessageHash(clientHello, cipherSuite)
					   from transcriptUpdate in AppendToTranscript(helloRetryRequest)
					   from sentMessage in SendHandshakeMessage(helloRetryRequest)
					   let nextState = NextStates.Single(state => state.StateType == ServerStateType.HelloRetryRequestSent)
					   select new ServerTlsMessageState(nextState, helloRetryRequest);
			}

			// The parameters read SelectedProtocol and ServerCertificate from clientHelloInfo
			// after the notify call, so they see the object as it is after OnClientHelloReceived.
			var clientHelloInfo = CreateClientHelloInfo(serverNameIndication, alpn, psk);
			_clientHelloNotifyService.OnClientHelloReceived(clientHelloInfo);

			var parameters = new ServerSideParameter(version, cipherSuite, _hashServiceProvider.GetHashingAlgorithmId(cipherSuite),
				namedGroup.KeyShare, psk, commonSignatureAlgorithms, signatureAlgorithmsCert, configuration,
				serverNameIndication, clientHelloInfo.SelectedProtocol, clientHelloInfo.ServerCertificate);
			var newState = TlsServerStateFactory.CreateState(this, ServerStateType.ServerHelloNegotiated, StateProvider);
			return new ServerTlsMessageState(newState, parameters);
		}

		/// <summary>
		/// fullHandshake is true exactly when no PSK ticket was selected.
		/// </summary>
		private static ClientHelloInfo CreateClientHelloInfo(Maybe<ServerNameIndication> sni, Maybe<ApplicationLayerProtocolNegotiationExtension> alpn, Maybe<PskKeyExchange> psk)
		{
			var serverName = GetServerName(sni);
			var protocols = GetProtocols(alpn);
			var fullHandshake = psk.IsNone;
			return new ClientHelloInfo(serverName, protocols, fullHandshake);
		}

		/// <summary>
		/// Returns null without SNI, otherwise the name in the first entry of the list.
		/// </summary>
		private static string GetServerName(Maybe<ServerNameIndication> sni)
		{
			if (!sni.IsSome)
			{
				return null;
			}
			return sni.GetValue().ServerNames[0].Name;
		}

		/// <summary>
		/// Gives an empty list when ALPN is absent or carries no names, rather than null.
		/// </summary>
		private static ValueList<string> GetProtocols(Maybe<ApplicationLayerProtocolNegotiationExtension> alpn)
		{
			if (!alpn.IsSome || !alpn.GetValue().HasProtocolNames)
			{
				return ValueList.Empty<string>();
			}
			return alpn.GetValue().ProtocolNames;
		}

		/// <summary>
		/// A retry is needed only when the client sent no share for the chosen group and PSK-only
		/// exchange is unavailable. Example: a valid ticket with psk_ke offered and no share means
		/// no retry; the same client with no usable ticket gets a retry.
		/// </summary>
		private static bool IsHelloRetryRequired(ServerSelectedNamedGroup namedGroup, Maybe<PskKeyExchange> psk)
		{
			return namedGroup.KeyShare.IsNone && (psk.IsNone || !psk.GetValue().KeyExchangeModes.SupportsPskKe());
		}

		/// <summary>
		/// Uses the legacy version 0x0303, the fixed HelloRetryRequest random and the client's
		/// legacy session id. The suite recorded here is the one SelectCipherSuite then demands
		/// from the second ClientHello.
		/// </summary>
		private NetworkResult<HelloRetryRequest> CreateHelloRetryRequest(ClientHello clientHello, StandardCipherSuite cipherSuite, NamedGroup namedGroup)
		{
			if (!SentHelloRetryRequest.IsSome)
			{
				return new HelloRetryRequest((ProtocolVersion)(ushort)0x0303, TlsConstants.HelloRetryRequestRandom, clientHello.LegacySessionId,
					(ushort)cipherSuite, 0, CreateHelloRetryRequestExtensions(namedGroup));
			}
			return TlsAlert.UnexpectedMessage();
		}

		/// <summary>
		/// The extensions carry the supported version and the group for which the client must send
		/// a key share in its next ClientHello.
		/// </summary>
		private static ExtensionCollection CreateHelloRetryRequestExtensions(NamedGroup namedGroup)
		{
			var extensions = ExtensionCollection.Create();
			extensions.Add(new SupportedVersionsExtension((ProtocolVersion)(ushort)0x0304, (HandshakeType)(byte)2));
			extensions.Add(new KeyShareHelloRetryRequest(namedGroup, (HandshakeType)(byte)2));
			return extensions;
		}

		/// <summary>
		/// Hashes the ClientHello with the algorithm of the chosen suite; the hashing instance is
		/// disposed once the message hash is built.
		/// </summary>
		private NetworkResult<ClientHello> CreateMessageHash(ClientHello clientHello, StandardCipherSuite cipherSuite)
		{
			HashingAlgorithmId hashingAlgorithmId = _hashServiceProvider.GetHashingAlgorithmId(cipherSuite);
			using (HashingAlgorithm hashingAlgorithm = _hashServiceProvider.CreateHashingAlgorithm(hashingAlgorithmId))
			{
				return clientHello.ToMessageHash(hashingAlgorithm);
			}
		}

		#region Check required dependencies in ClientHello

		/// <summary>
		/// A stored suite of 0 means no earlier retry. After a retry, the second ClientHello must
		/// still offer that suite, and it is taken without consulting the profile. Otherwise client
		/// order decides: the first client suite the profile also lists wins, e.g. client [A, B]
		/// and profile [B, A] give A.
		/// </summary>
		private NetworkResult<StandardCipherSuite> SelectCipherSuite(ClientHello clientHello, ServerProfile profile)
		{
			ushort specifiedSuite = 0;
			if (SentHelloRetryRequest.IsSome)
			{
				specifiedSuite = SentHelloRetryRequest.GetValue().CipherSuite;
			}

			if (specifiedSuite != 0)
			{
				var clientCipherSuite = clientHello.CipherSuites;
				if (!clientCipherSuite.Contains(specifiedSuite))
				{
					return TlsAlert.HandshakeFailure("ServerReceivedClientHelloState/selectCipherSuite - " + CouldNotFindCipherSuiteSelectedByHelloRetryRequest);
				}
				return (StandardCipherSuite)specifiedSuite;
			}

			var serverCipherSuite = profile.CipherSuites;
			foreach (var cipherAlg in clientHello.CipherSuites)
			{
				if (serverCipherSuite.Contains(cipherAlg))
				{
					return (StandardCipherSuite)cipherAlg;
				}
			}

			return TlsAlert.HandshakeFailure("ServerReceivedClientHelloState/selectCipherSuite - " + CouldNotFindCommonCipherSuite);
		}

		/// <summary>
		/// KeyShare is mandatory. Without SupportedGroups the only accepted case is a PSK allowing
		/// psk_ke with an empty share list, which yields no group and no share. Otherwise Intersect
		/// keeps the client's order, so client [x25519, secp256r1] with profile [secp256r1, x25519]
		/// picks x25519.
		/// </summary>
		private static NetworkResult<ServerSelectedNamedGroup> SelectNamedGroup(ClientHello clientHello, ServerProfile profile, Maybe<PskKeyExchange> psk, IKeyExchangeProvider keyExchangeProvider)
		{
			var supportedGroupsExtension = clientHello.FindExtension(ExtensionIdentifier.SupportedGroups);
			var keyShareExtension = clientHello.FindExtension(ExtensionIdentifier.KeyShare);

			if (keyShareExtension.IsNone)
			{
				return TlsAlert.MissingExtension("ServerReceivedClientHelloState/selectNamedGroup - " + ClientHelloNoOrDuplicateKeyShareExtension);
			}
			var clientKeyShare = keyShareExtension.GetValue().ParseAs<KeyShareClientHello>();

			if (supportedGroupsExtension.IsNone)
			{
				// supported groups may be omitted only when PSK-only key exchange is possible
				if (psk.IsNone || !psk.GetValue().KeyExchangeModes.SupportsPskKe())
				{
					return TlsAlert.MissingExtension("ServerReceivedClientHelloState/selectNamedGroup - " + ClientHelloNoOrDuplicateSupportedNamedGroupExtension);
				}
				if (clientKeyShare.ClientShares.IsEmpty)
				{
					return new ServerSelectedNamedGroup(null, Maybe<KeyShareEntry>.None);
				}
				return TlsAlert.MissingExtension("ServerReceivedClientHelloState/selectNamedGroup - " + ClientHelloInvalidSupportedNamedGroupExtension);
			}

			var supportedGroups = supportedGroupsExtension.GetValue().ParseAs<SupportedGroupsExtension>();
			var commonGroups = supportedGroups.NamedGroupList.Intersect(profile.NamedGroups).ToArray();
			if (!commonGroups.Any())
			{
				return TlsAlert.HandshakeFailure("ServerReceivedClientHelloState/selectNamedGroup - " + CouldNotFindCommonNamedGroup);
			}

			var namedGroup = commonGroups[0];
			// Only shares for the first common group count: none leads to a retry later, even if a
			// later common group has a share; two or more are illegal; a single one must pass the
			// public key check.
			var keyShareEntries = clientKeyShare.ClientShares.Where(entry => entry.Group == namedGroup);
			if (!keyShareEntries.Any())
			{
				return new ServerSelectedNamedGroup(namedGroup, Maybe<KeyShareEntry>.None);
			}
			if (keyShareEntries.Count() != 1)
			{
				return TlsAlert.IllegalParameter("ServerReceivedClientHelloState/selectNamedGroup - " + ClientHelloNoOrDuplicateKeyShareExtension);
			}

			var keyShareEntry = keyShareEntries.Single();
			if (!keyExchangeProvider.IsValidPublicKey(PeerRole.Client, keyShareEntry.Group, keyShareEntry.KeyExchange))
			{
				return TlsAlert.IllegalParameter("ServerReceivedClientHelloState/selectNamedGroup - " + ClientHelloKeyShare_PublicKey_Invalid);
			}
			return new ServerSelectedNamedGroup(namedGroup, keyShareEntry);
		}

		/// <summary>
		/// The profile list is intersected with the client's, so common algorithms follow the
		/// profile's order. The full client list is also returned as the default for certificate
		/// algorithms.
		/// </summary>
		private static NetworkResult<ServerSelectedSignatureAlgorithms> SelectSignatureAlgorithms(ClientHello clientHello, ServerProfile profile)
		{
			var signatureAlgorithmsExtension = clientHello.FindExtension(ExtensionIdentifier.SignatureAlgorithms);
			if (signatureAlgorithmsExtension.IsNone)
			{
				return TlsAlert.MissingExtension("ServerReceivedClientHelloState/selectSignatureAlgorithms - " + ClientHelloNoOrDuplicateSignatureAlgorithmsExtension);
			}
			var ext = signatureAlgorithmsExtension.GetValue().ParseAs<SignatureAlgorithmsExtension>();
			var clientSignatureAlgorithms = ext.SignatureAlgorithms;
			var commonSignatureAlgorithms = ValueArray.Create(profile.SignatureAlgorithms.Intersect(clientSignatureAlgorithms).ToArray());
			if (commonSignatureAlgorithms.IsEmpty)
			{
				return TlsAlert.HandshakeFailure("ServerReceivedClientHelloState/selectSignatureAlgorithms - " + CouldNotFindCommonSignatureAlgorithms);
			}
			return new ServerSelectedSignatureAlgorithms(clientSignatureAlgorithms, commonSignatureAlgorithms);
		}

		/// <summary>
		/// Without signature_algorithms_cert the client's signature_algorithms list is used; with
		/// it, its list is returned as sent, not intersected with the profile.
		/// </summary>
		private static NetworkResult<ValueArray<SignatureScheme>> SelectSignatureAlgorithmsCert(ClientHello clientHello, ValueArray<SignatureScheme> clientSignatureAlgorithms)
		{
			var signatureAlgorithmsCert = clientHello.FindExtension(ExtensionIdentifier.SignatureAlgorithmsCert);
			if (signatureAlgorithmsCert.IsNone)
			{
				return clientSignatureAlgorithms;
			}
			var extension = signatureAlgorithmsCert.GetValue().ParseAs<SignatureAlgorithmsExtension>();
			return extension.SignatureAlgorithms;
		}

		#endregion

		/// <summary>
		/// SelectedGroup is null only in the PSK-only case without supported groups. KeyShare is
		/// None whenever no share was accepted, which is what IsHelloRetryRequired reads.
		/// </summary>
		private struct ServerSelectedNamedGroup
		{
			public ServerSelectedNamedGroup(NamedGroup? selectedGroup, Maybe<KeyShareEntry> keyShare) : this()
			{
				SelectedGroup = selectedGroup;
				KeyShare = keyShare;
			}

			public NamedGroup? SelectedGroup { get; private set; }

			public Maybe<KeyShareEntry> KeyShare { get; private set; }
		}

		/// <summary>
		/// Holds the client's full list, used as the certificate default, and the profile-ordered
		/// common list passed to the next state.
		/// </summary>
		private struct ServerSelectedSignatureAlgorithms
		{
			public ServerSelectedSignatureAlgorithms(ValueArray<SignatureScheme> clientSignatureAlgorithms, ValueArray<SignatureScheme> commonSignatureAlgorithms) : this()
			{
				ClientSignatureAlgorithms = clientSignatureAlgorithms;
				CommonSignatureAlgorithms = commonSignatureAlgorithms;
			}

			public ValueArray<SignatureScheme> ClientSignatureAlgorithms { get; private set; }

			public ValueArray<SignatureScheme> CommonSignatureAlgorithms { get; private set; }
		}
	}
}
