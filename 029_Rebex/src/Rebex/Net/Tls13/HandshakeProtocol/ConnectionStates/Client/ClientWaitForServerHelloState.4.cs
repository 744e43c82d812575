// ReSharper disable CompareOfFloatsByEqualityOperator
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.Net.Tls13.AlertProtocol;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.CryptoServices.Extensions;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Net.Tls13.CryptoServices.PresharedKey;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using Rebex.Utils.Functional;
using Rebex.Security.Cryptography;
using ExtensionType = global::ollck.ExtensionType;
using NamedGroup = global::xaaom.NamedGroup;

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.Client
{
	internal partial class ClientWaitForServerHelloState
		: HandshakeConnectionStateBase
	{
		/// <summary>
		/// Validates a TLS 1.3 ServerHello or HelloRetryRequest on the client side and derives the
		/// state the handshake needs next. The helpers return Tls13Result values that carry either
		/// a value or an alert error (mostly illegal_parameter), so callers can chain them. Parsing
		/// and checking cover the version, legacy fields, cipher suite, key share and PSK selection
		/// against the last ClientHello. After a HelloRetryRequest, the helpers build a replacement
		/// ClientHello extension set with a fresh key pair. The secret helpers share instance
		/// state: StoreHashService must run before ensureEarlySecret and generateHandshakeSecrets
		/// read HashService, the early secret feeds the handshake secrets, and both overwrite
		/// LastTlsSecrets.
		/// </summary>
		private static Tls13Result<Unit> checkServerRespectsClientPskExchangeMode(
			ServerKeyShareData serverKeyShareData,
			ClientHelloMessage lastClientHello)
		{
			// if we do not have PSK, we do not have constraints
			// from that side.
			if (serverKeyShareData.PskFullTicket.IsNone)
			{
				// Without a selected PSK ticket the exchange-mode rules do not apply, so any key
				// share outcome passes here.
				return Unit.Default;
			}

			// Reads the extension unconditionally, so a ClientHello that offered a PSK is expected
			// to carry PskKeyExchangeModes.
			var pskExchangeMode = lastClientHello
				.GetExtension(ExtensionType.PskKeyExchangeModes)
				.UnsafeGetValue()
				.AsTypedExtension<PskKeyExchangeModesExtension>();
			// Whether the server sent a key share decides which mode it chose: present means
			// psk_dhe_ke, absent means psk_ke.
			var keyShareServerHello = serverKeyShareData.KeyShareServerHello;

			// the client wants psk_ke only. If server also sends
			// the KeyShare extension, we need to return error.

			if (pskExchangeMode.IsPskOnlyKeAllowed() &&
				!pskExchangeMode.IsPskDheKeAllowed() &&
				keyShareServerHello.IsSome)
			{
				// Only psk_ke was offered, yet the server added a (EC)DHE share, so it picked a
				// mode the client never allowed.
				return Tls13Error.CreateIllegalParameterAlert(
					"ClientWaitForServerHelloState/" +
					"checkServerRespectsClientPskExchangeMode - ClientHello does not allow" +
					" PskDHeKe in the PskKeyExchangeModesExtension," +
					" but ServerHello contains KeyServerShare extension.");
			}

			// the client wants psk_dhe_ke only. If server does not
			// send the KeyShare extension, we need to return error.

			if (!pskExchangeMode.IsPskOnlyKeAllowed() &&
				pskExchangeMode.IsPskDheKeAllowed() &&
				keyShareServerHello.IsNone)
			{
				// Only psk_dhe_ke was offered, but no key share came back. When both modes are
				// offered, neither branch fires and either server choice is accepted.
				return Tls13Error.CreateIllegalParameterAlert(
					"ClientWaitForServerHelloState/" +
					"checkServerRespectsClientPskExchangeMode - ClientHello does not allow" +
					" Psk(only)ke in the PskKeyExchangeModesExtension," +
					" but ServerHello does not contain KeyServerShare extension.");
			}

			// otherwise, ok.
			return Unit.Default;
		}

		/// <summary>
		/// Returns Unit so it can sit inside a Tls13Result chain; it only logs and never fails.
		/// </summary>
		private Unit logNegotiatingMessage(
			ServerKeyShareData serverKeyShareData,
			ProtocolVersion serverHelloVersion,
			NamedGroup namedGroup,
			StandardCipherSuite selectedCipherSuite)
		{
			// The group is cast to nullable to use the nullable ToLongString overload, which
			// generateHandshakeSecrets also deals with when PSK-only leaves no group.
			Log.WriteFormat(LogLevel.Info, "TLS",
							"Negotiating {0}, {1}, {2}.",
							serverHelloVersion.ToLongString(),
							((NamedGroup?) namedGroup).ToLongString(),
							selectedCipherSuite.ToLongString());

			if (serverKeyShareData.PskFullTicket.IsSome)
			{
				// Same rule as checkServerRespectsClientPskExchangeMode: a server key share
				// alongside the PSK means psk_dhe_ke.
				var resumeMode = serverKeyShareData.KeyShareServerHello.IsSome
					? PskKeyExchangeMode.psk_dhe_ke
					: PskKeyExchangeMode.psk_ke;
				Log.WriteFormat(LogLevel.Info, "TLS",
								"Trying to resume session using PSK ticket in {0} mode.",
								resumeMode.ToLongString());

				// The guard skips formatting the ticket dates and reading the ticket unless
				// verbose logging is on.
				if (Log.IsLogEnabled(LogLevel.Verbose))
				{
					PskSessionTicket ticket = serverKeyShareData.PskFullTicket.UnsafeGetValue().SessionTicket;
					// The raw ticket bytes are passed as the extra Log.Write argument next to the
					// formatted creation and expiry dates.
					Log.Write(
								LogLevel.Verbose,
								"TLS",
								StringUtil.Format(
												"PSK session ticket (created: {0:yyyy-MM-dd HH:mm:ss}, " +
												"valid to: {1:yyyy-MM-dd HH:mm:ss}).",
												ticket.CreationDate,
												ticket.ValidTo),
								ticket.NewSessionTicket.Ticket);
				}
			}

			return Unit.Default;
		}

		/// <summary>
		/// On success the result is always ProtocolVersion.Tls13, because every other outcome
		/// returns an alert.
		/// </summary>
		private static Tls13Result<ProtocolVersion> checkServerHelloVersion(ServerHelloMessage serverHelloMessage)
		{
			// RFC 8446, 4.1.3
			//    RFC 8446 clients MUST check for this value and abort the handshake
			//    if they see it.  A client which receives a ServerHello that has this
			//    flag set MUST abort the handshake with an "illegal_parameter" alert.

			if (serverHelloMessage.HasOldTlsVersionFlagInRandomValue())
			{
				// The downgrade marker is checked first, so a marked ServerHello is rejected even
				// if its SupportedVersions says TLS 1.3.
				return Tls13Error.CreateIllegalParameterAlert(
					"ClientWaitForServerHelloState/checkServerHelloVersion - ServerHello message - " +
					"found old TLS version flag in the Random value."
				);
			}

			// It is MANDATORY for server to use SV extension.
			var supportedVersionsOpt = serverHelloMessage.GetExtension(ExtensionType.SupportedVersions);
			// A ServerHello without SupportedVersions is treated as a failed TLS 1.3 negotiation,
			// not as an older protocol.
			if (supportedVersionsOpt.IsNone)
			{
				return Tls13Error.CreateIllegalParameterAlert(
					"ClientWaitForServerHelloState/checkServerHelloVersion - SupportedVersions extension - " +
					"invalid number of extensions (expected 1)."
				);
			}

			var supportedVersions = supportedVersionsOpt.UnsafeGetValue()
														.AsTypedExtension<SupportedVersionsExtension>();
			// The extension's ServerHello form must carry a single selected version, not a list.
			if (!supportedVersions.HasSelectedVersion)
			{
				return Tls13Error.CreateIllegalParameterAlert(
					"ClientWaitForServerHelloState/checkServerHelloVersion - SupportedVersions extension - " +
					"SupportedVersions does not have valid SelectedVersion property."
				);
			}

			// Any selected version other than TLS 1.3, including older ones, ends the handshake
			// here.
			if (supportedVersions.SelectedVersion != ProtocolVersion.Tls13)
			{
				return Tls13Error.CreateIllegalParameterAlert(
					"ClientWaitForServerHelloState/checkServerHelloVersion - SupportedVersions extension - " +
					"expected TLS 1.3 version."
				);
			}

			return supportedVersions.SelectedVersion;
		}

		/// <summary>
		/// Returns the ClientHello transformed by WithSynteticTranscriptHash, using a hash built
		/// for the given algorithm.
		/// </summary>
		private Tls13Result<ClientHelloMessage> useSynteticClientHello(
			ClientHelloMessage clientHello,
			HashingAlgorithmId hashAlgId
		)
		{
			// The `using` declaration disposes the hash when the method returns, so
			// WithSynteticTranscriptHash must be done with it by then.
			using var hash = _hashServiceProvider.CreateHashingAlgorithm(hashAlgId);
			return clientHello.WithSynteticTranscriptHash(hash);
		}

		private static Tls13Result<StandardCipherSuite> analyzeServerMessage(
			ServerHelloMessage serverMessage,
			ClientHelloMessage clientHello)
		{
			// Runs the checks in order: legacy session, then compression method, then cipher
			// suites. The first two results are dropped, and only the suite from checkCipherSuites
			// is returned.
			var selectedCipherSuite = checkLegacySession(serverMessage, clientHello)
				.SelectMany(
					checkLegacySessionResult => checkCompressionMethod(serverMessage),
					(checkLegacySessionResult, checkCompressionResult) =>
						new
						{
							checkLegacySessionResult,
							checkCompressionResult
						}
				)
				.SelectMany(
					a => checkCipherSuites(serverMessage, clientHello),
					(a, selectedCipherSuite) => selectedCipherSuite
				);
			return selectedCipherSuite;
		}

		/// <summary>
		/// Allows only one HelloRetryRequest per handshake; the HelloRetryRequestMessage property
		/// holds the one already processed.
		/// </summary>
		private Tls13Result<Unit> checkIsFirstHelloRetry()
		{
			if (HelloRetryRequestMessage.IsSome)
			{
				return Tls13Error.CreateUnexpectedMessageAlert(
					"ClientWaitForServerHelloState/checkIsFirstHelloRetry - HelloRetryRequest message - " +
					"received HelloRetryRequestMessage, but one was already processed."
				);
			}
			// Unit.Default is converted explicitly here, while other helpers rely on implicit
			// conversion to the result type.
			return Unit.Default.ToTls13Result();
		}

		/// <summary>
		/// Builds the extension set for the ClientHello sent after a HelloRetryRequest: the
		/// server's cookie, a single new key share for the group the server chose, then the
		/// remaining original extensions.
		/// </summary>
		private HandshakeExtensionsOwner createNewClientHelloExtensions(
			ClientHelloMessage clientHello,
			Optional<CookieExtension> serverCookie,
			KeyShareHelloRetryRequestExtension serverKeyShareExtension)
		{
			var group = serverKeyShareExtension.SelectedGroup;
			// Expects the ClientHandshakeStartPseudoMessage to have been stored earlier; it keeps
			// the client's private keys per group.
			var ephemeralMessage = GetHandshakeMessage<ClientHandshakeStartPseudoMessage>(HandshakeMessageType.ClientHandshakeStartPseudoMessage)
				.UnsafeGetValue();
			// A new key pair is generated for the requested group and stored in the pseudo
			// message. generateHandshakeSecrets later looks up the private key by the server's
			// group through GetKeysForNamedGroup.
			var pair = _privatePublicKeyPairGenerator.GeneratePair(group);
			ephemeralMessage.AddKeysForNamedGroup(pair);

			var extensions = HandshakeExtensionsOwner.Create();

			// The cookie is echoed back only if the HelloRetryRequest contained one.
			if (serverCookie.IsSome)
			{
				extensions.AddExtension(serverCookie.UnsafeGetValue());
			}
			// The new key share holds exactly one entry, for the group the server selected, with
			// the fresh public key.
			var clientKeyShareExtension = new KeyShareClientHelloExtension(
				new KeyShareEntry(serverKeyShareExtension.SelectedGroup, pair.PublicKey),
				HandshakeMessageType.ClientHello);

			extensions.AddExtension(clientKeyShareExtension);
			// Original extensions keep their order after the cookie and key share. KeyShare is
			// left out because it was replaced, and EarlyData and PreSharedKey are dropped rather
			// than resent.
			foreach (var extension in clientHello.Extensions)
			{
				if (extension.ExtensionType != ExtensionType.KeyShare &&
					extension.ExtensionType != ExtensionType.EarlyData &&
					extension.ExtensionType != ExtensionType.PreSharedKey)
				{
					extensions.AddExtension(extension);
				}
			}
			return extensions;
		}

		/// <summary>
		/// A missing Cookie extension is not an error; it yields None inside a successful result.
		/// </summary>
		private static Tls13Result<Optional<CookieExtension>> tryParseServerCookie(ServerHelloMessage message)
		{
			// parse the Cookie extension
			var cookieOpt = message.GetExtension(ExtensionType.Cookie);
			// The explicit cast to Optional lets both branches of the conditional share one type.
			return cookieOpt.IsSome
					? (Optional<CookieExtension>) cookieOpt.UnsafeGetValue().AsTypedExtension<CookieExtension>()
					: Optional<CookieExtension>.None;
		}

		/// <summary>
		/// Rejects a HelloRetryRequest whose selected_group already had a key share in the first
		/// ClientHello, since retrying for that group would gain nothing.
		/// </summary>
		private static Tls13Result<Unit> checkHelloRetryKeyShareRespectsClientKeyShares(
			KeyShareHelloRetryRequestExtension serverKeyShareExtension,
			Extension clientKeyShareExtension)
		{
			// RFC 8446, section 4.2.8:
			//  ...the client
			//  MUST verify that the [KeyShareHelloRetryRequestExtension]:
			//  -  the selected_group field does not correspond to a group which was provided in the

			// KeyShareClientHelloExtension existing in the first ClientHello.

			var keyShareClient = clientKeyShareExtension.AsTypedExtension<KeyShareClientHelloExtension>();
			var selectedGroup = serverKeyShareExtension.SelectedGroup;
			// Example: if the client sent shares for groups A and B and the server asks for B,
			// this loop finds B and returns illegal_parameter.
			foreach (var entry in keyShareClient.ClientShares)
			{
				if (EqualityComparer<NamedGroup>.Default.Equals(entry.Group, selectedGroup))
				{
					return Tls13Error.CreateIllegalParameterAlert(
						"ClientWaitForServerHelloState/" +
						"checkHelloRetryKeyShareRespectsClientKeyShares" +
						" - KeyShare extension - unexpected KeyShareEntry." +
						" KeyShareClientHello extension does not allow server entry.");
				}
			}

			return Unit.Default;
		}

		/// <summary>
		/// Reads the KeyShare extension of a HelloRetryRequest in its retry form, which carries
		/// only a selected group.
		/// </summary>
		private static Tls13Result<KeyShareHelloRetryRequestExtension> parseHelloRetryKeyShare(
			ServerHelloMessage message)
		{
			var keyShareServerHelloOpt = message.GetExtension(ExtensionType.KeyShare);
			// A HelloRetryRequest without KeyShare is rejected; this helper gives it no other
			// meaning.
			if (keyShareServerHelloOpt.IsNone)
			{
				return Tls13Error.CreateIllegalParameterAlert(
					"ClientWaitForServerHelloState/parseHelloRetryKeyShare - KeyShare extension - " +
					"invalid number of extensions (expected 1)."
				);
			}

			return keyShareServerHelloOpt.UnsafeGetValue()
										 .AsTypedExtension<KeyShareHelloRetryRequestExtension>()
										 .ToTls13Result();
		}

		/// <summary>
		/// The companion check to checkHelloRetryKeyShareRespectsClientKeyShares: the requested
		/// group must appear in the client's supported group list.
		/// </summary>
		private static Tls13Result<Unit> checkHelloRetryKeyShare(
			KeyShareHelloRetryRequestExtension serverKeyShareExtension,
			NamedGroupExtension clientKeyShareExtension)
		{
			// RFC 8446, section 4.2.8:
			//  ...the client
			//  MUST verify that the [KeyShareHelloRetryRequestExtension]:
			//  -  the selected_group field corresponds to a group which was provided in the

			// NamedGroupExtension in the first ClientHello.
			var found = clientKeyShareExtension.List.Any(
				entry => EqualityComparer<NamedGroup>.Default.Equals(entry, serverKeyShareExtension.SelectedGroup));

			// Example: a client supporting only groups A and B that is asked for C gets
			// illegal_parameter here.
			if (!found)
			{
				return Tls13Error.CreateIllegalParameterAlert(
					"ClientWaitForServerHelloState/checkHelloRetryKeyShare - KeyShare extension - " +
					"unexpected KeyShareEntry. KeyShareClientHello extension does not allow server entry.");
			}

			return Unit.Default;
		}

		/// <summary>
		/// The hash service is chosen by the negotiated cipher suite, so it can only be created
		/// after checkCipherSuites.
		/// </summary>
		private Tls13Result<IHashService> createHashService(StandardCipherSuite selectedCipherSuite)
		{
			return _hashServiceProvider.CreateHashService(selectedCipherSuite).ToTls13Result();
		}

		/// <summary>
		/// Stores the hash service shared by ensureEarlySecret and generateHandshakeSecrets, which
		/// call UnsafeGetValue on it and so need this call to come first.
		/// </summary>
		private Tls13Result<Unit> StoreHashService(IHashService hashService)
		{
			HashService = Optional.Some(hashService);
			return Unit.Default;
		}

		/// <summary>
		/// Checks the ServerHello key share: its group must be one the client supports, and after a
		/// HelloRetryRequest it must match the group requested there.
		/// </summary>
		private Tls13Result<Unit> checkServerKeyShare(
			Optional<KeyShareServerHelloExtension> keyShareServerHello,
			NamedGroupExtension clientKeyShareExtension)
		{
			if (keyShareServerHello.IsSome)
			{
				var serverHello = keyShareServerHello.UnsafeGetValue();
				var serverShareGroup = serverHello.ServerShare.Group;

				// RFC does not precisely state how should the data look like.
				// However, we are free to decide what to do.

				var found = clientKeyShareExtension.List
												   .Any(entry => EqualityComparer<NamedGroup>.Default.Equals(entry, serverShareGroup));
				// The server's group is compared with the client's supported group list, not only
				// with the groups that had key shares sent.
				if (!found)
				{
					return Tls13Error.CreateIllegalParameterAlert(
						"ClientWaitForServerHelloState/checkServerKeyShare - KeyShare extension - " +
						"unexpected KeyShareEntry. KeyShareClientHello extension does not allow server entry."
					);
				}

				if (HelloRetryRequestMessage.IsSome)
				{
					// Re-parses the stored HelloRetryRequest so the second ServerHello can be
					// checked against its selected group.
					return parseHelloRetryKeyShare(HelloRetryRequestMessage.UnsafeGetValue())
						.Bind(
							helloRetryServerShare => serverShareGroup == helloRetryServerShare.SelectedGroup
								? (Tls13Result<Unit>) Unit.Default
								: Tls13Error.CreateIllegalParameterAlert(
									"ClientWaitForServerHelloState/checkServerKeyShare - KeyShare extension - " +
									"KeyShareHelloRetryRequest.SelectedGroup != " +
									"KeyShareServerHello.ServerShare.Group."
								)
						);
				}
			}
			else
			{
				// After a HelloRetryRequest, a ServerHello without a key share is rejected, even
				// though PSK-only is allowed on a first ServerHello.
				if (HelloRetryRequestMessage.IsSome)
				{
					// 2nd ServerHello test
					return Tls13Error.CreateIllegalParameterAlert(
						"ClientWaitForServerHelloState/checkServerKeyShare - KeyShare extension - " +
						"KeyShareHelloRetryRequest.SelectedGroup != " +
						"KeyShareServerHello.ServerShare.Group."
					);
				}
			}

			// Reached with no key share and no retry (PSK-only), or with a valid share.
			return Unit.Default;
		}

		/// <summary>
		/// Combines the early secret with the (EC)DHE input, if any, to get the handshake secrets,
		/// and always destroys the client's ephemeral keys afterwards.
		/// </summary>
		private Tls13Result<KeyScheduleResultBase> generateHandshakeSecrets(
			KeyScheduleResultBase earlySecret,
			Optional<KeyShareServerHelloExtension> keyServerShareData,
			StandardCipherSuite selectedCipherSuite)
		{
			// get private-public key and public key from server
			var clientsKeyData = GetHandshakeMessage<ClientHandshakeStartPseudoMessage>(HandshakeMessageType.ClientHandshakeStartPseudoMessage)
				.UnsafeGetValue();
			try
			{
				// Group and pair stay null and None in psk_ke mode, where no key exchange feeds
				// the schedule.
				NamedGroup? namedGroup = null;
				var pair = Optional<PrivatePublicKeyPair>.None;
				if (keyServerShareData.IsSome)
				{
					var keyServerShareUnsafe = keyServerShareData.UnsafeGetValue();
					namedGroup = keyServerShareUnsafe.ServerShare.Group;
					// Fetches the private key generated for this group, either when the first
					// ClientHello was built or in createNewClientHelloExtensions after a retry.
					var clientKeys = clientsKeyData.GetKeysForNamedGroup(namedGroup.Value);

					// The pair joins the client's private key with the server's public share,
					// which is the input for the shared secret.
					pair = new PrivatePublicKeyPair(
						clientKeys.AsymmetricKeyAlgorithmId,
						clientKeys.PrivateKey,
						keyServerShareUnsafe.ServerShare.KeyExchange);
				}

				var secrets = _keyScheduleService.GenerateLimitedHandshakeSecrets(
					earlySecret,
					HashService.UnsafeGetValue(),
					pair,
					namedGroup,
					selectedCipherSuite);
				// Replaces the early secret that ensureEarlySecret stored in LastTlsSecrets.
				LastTlsSecrets = secrets;
				return secrets;
			}
			finally
			{
				// The finally block destroys the keys on success and on exceptions alike, so the
				// pseudo message's keys cannot be used again after this call.
				clientsKeyData.DestroyKeys();
			}
		}

		/// <summary>
		/// Picks the early secret: a resumed ticket supplies its stored key schedule result,
		/// otherwise a fresh one is generated.
		/// </summary>
		private Tls13Result<KeyScheduleResultBase> ensureEarlySecret(
			ServerKeyShareData serverKeyShareData,
			HandshakeSettings handshakeSettings)
		{
			var hashService = HashService.UnsafeGetValue();
			// Without a PSK, the early secret comes from input keying material sized by the hash
			// algorithm, in place of a ticket's key.
			var lastTlsSecrets = serverKeyShareData.PskFullTicket.IsSome
									 ? serverKeyShareData.PskFullTicket.UnsafeGetValue().KeyScheduleResult
									 : (KeyScheduleResultBase) _keyScheduleService.GenerateClientEarlyTrafficSecret(
										 EndPointRole,
										 new InputKeyingMaterial(hashService.HashingAlgorithmId.GetHashSizePlaceholder()),
										 hashService,
										 handshakeSettings.CreateRecordCounter());
			// Stored before handshake secrets exist; generateHandshakeSecrets later overwrites it.
			LastTlsSecrets = lastTlsSecrets;
			return lastTlsSecrets.ToTls13Result();
		}

		/// <summary>
		/// Collects the server's key share and PSK choice into ServerKeyShareData, rejecting
		/// combinations the client did not offer.
		/// </summary>
		private Tls13Result<ServerKeyShareData> parseServerKeyShare(ServerHelloMessage message, ClientHelloMessage clientHelloMessage)
		{
			// RFC 8446:
			//	If using (EC)DHE key establishment, servers
			//	offer exactly one KeyShareEntry in the ServerHello.
			//	This value MUST be in the same group as the KeyShareEntry value
			//	offered by the client that the server has selected for the negotiated
			//	key exchange.

			var keyShareOpt = message.GetExtension(ExtensionType.KeyShare);
			var pskOpt = message.GetExtension(ExtensionType.PreSharedKey);
			var hasPskOpt = pskOpt.IsSome;

			// The PresharedKey can be present only and only if the client sent it.
			if (!clientHelloMessage.HasCompletePresharedKeyExtension && hasPskOpt)
			{
				// A PreSharedKey in the ServerHello is only valid when the ClientHello carried a
				// complete PreSharedKey extension.
				return Tls13Error.CreateUnsupportedExtensionAlert(
					"ClientWaitForServerHelloState/parseServerKeyShare - PresharedKey extension is not allowed in ServerHello message.");
			}

			var pskKeyScheduleOpt = Optional<PskTicketWithKeySchedule>.None;
			if (hasPskOpt)
			{
				// Obtain the referenced ticket.
				var optIndex = pskOpt.UnsafeGetValue()
				                  .AsTypedExtension<PresharedKeyExtension>()
				                  .SelectedIdentity;
				// SelectedIdentity indexes the tickets offered in order. Example: with two tickets
				// offered, index 2 or higher is rejected.
				if (optIndex >= PskTickets.Count)
				{
					return Tls13Error.CreateIllegalParameterAlert(
						"ClientWaitForServerHelloState/parseServerKeyShare - PresharedKeyExtension.SelectedIdentity out of range.");
				}

				var pskTicket = PskTickets[optIndex];
				// The ticket is marked used as soon as it is selected, before the key share below
				// is checked, so a later failure here still leaves it marked.
				pskTicket.SessionTicket.MarkTicketAsUsed();

				pskKeyScheduleOpt = pskTicket;
					// we will need to obtain appropriate hashService with help of negotiated cipher suite.
			}

			var keyServerShareOpt = Optional<KeyShareServerHelloExtension>.None;
			// A key share is required without a PSK, and is parsed if present with one. PSK with
			// no key share leaves keyServerShareOpt None (psk_ke).
			if (!hasPskOpt || keyShareOpt.IsSome)
			{
				// Reached without a PSK, so no key share means no way to agree a secret.
				if (keyShareOpt.IsNone)
				{
					return Tls13Error.CreateIllegalParameterAlert(
						"ClientWaitForServerHelloState/parseServerKeyShare - KeyShare extension - " +
						"invalid number of extensions (expected 1).");
				}

				var serverShareKeyData = keyShareOpt.UnsafeGetValue().AsTypedExtension<KeyShareServerHelloExtension>();

				// The server's public value must be valid for its stated group before it is used
				// in the key schedule.
				if (!_privatePublicKeyPairGenerator.IsValidPublicKey(
					serverShareKeyData.ServerShare.Group, serverShareKeyData.ServerShare.KeyExchange))
				{
					return Tls13Error.CreateIllegalParameterAlert(
						"ClientWaitForServerHelloState/parseServerKeyShare - KeyShare extension - " +
						"invalid server key share (public key)."
					);
				}

				keyServerShareOpt = serverShareKeyData;
			}

			// Target-typed construction builds the ServerKeyShareData and wraps it in a successful
			// result.
			return new(new()
			{
				KeyShareServerHello = keyServerShareOpt,
				PskFullTicket = pskKeyScheduleOpt,
			});
		}

		private static Tls13Result<Unit> checkCompressionMethod(ServerHelloMessage message)
		{
			// TLS 1.3 permits only the null compression method, so any non-zero byte is
			// illegal_parameter.
			if (message.LegacyCompressionMethod != 0)
			{
				// Invalid message.
				return Tls13Error.CreateIllegalParameterAlert(
					"ClientWaitForServerHelloState/checkCompressionMethod - ServerHello message - " +
					"unexpected LegacyCompressionMethod value.");
			}
			return Unit.Default;
		}

		private static Tls13Result<StandardCipherSuite> checkCipherSuites(
			ServerHelloMessage serverHelloMessage,
			ClientHelloMessage clientHello)
		{
			// The server must pick one of the suites the client listed; anything else ends the
			// handshake.
			if (!clientHello.CipherSuite.Contains(serverHelloMessage.CipherSuite))
			{
					// After this check the raw value is cast to StandardCipherSuite, and later
					// steps use it for the hash service.
					return Tls13Error.CreateIllegalParameterAlert(
					"ClientWaitForServerHelloState/checkCipherSuitesServerHello message - " +
					"unexpected CipherSuite value. ClientHello does not allow cipher suite.");
			}
			// Everything is ok. We can now negotiate the cipher suite.
			// And negotiate common client-server parameters.

			return (StandardCipherSuite) serverHelloMessage.CipherSuite;
		}
	}
}
