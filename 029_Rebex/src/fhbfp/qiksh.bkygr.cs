/*
 * Processes the server's reply to a TLS 1.3 ClientHello on the client side, choosing between a
 * full ServerHello and a HelloRetryRequest by `message.rixyd`. For a ServerHello, `lhmjr` checks
 * the version, session echo, compression, cipher suite, key share and PSK choice against the
 * recorded ClientHello. It then creates and stores the handshake hash in `odhok`, derives the
 * early and handshake secrets into `qzouw`, and records the negotiated cipher. For a
 * HelloRetryRequest, `ProcessHelloRetryRequest` checks the request, generates a key pair for the
 * requested group, rebuilds and sends a new ClientHello. Both paths pass an anonymous state object
 * from step to step through `zqtpm.enjom` or `zqtpm.txskd`, and the secret calculations read
 * `odhok`, so `StoreHandshakeHash` has to run before them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex;
using Rebex.Security.Cryptography;

namespace fhbfp
{
	// TLS 1.3 Client: WaitForServerHelloState - https://tools.ietf.org/html/rfc8446#section-4.1.3
	// and HelloRetryRequest handling - https://tools.ietf.org/html/rfc8446#section-4.1.4
	internal class hgplm : wlsfq
	{
		/// <summary>
		/// Each message is appended to `_statePrefix` plus the name of the failing check to build
		/// the error text given to `lcfqq`.
		/// </summary>
		private const string _shouldBeSupportedVersionsExtension = "SupportedVersions extension - invalid number of extensions (expected 1).";
		private const string _shouldBeSelectedVersionSet = "SupportedVersions extension - SupportedVersions does not have valid SelectedVersion property.";
		private const string _shouldBeTls1_3 = "SupportedVersions extension - expected TLS 1.3 version.";
		private const string _moreServerHelloMessages = "HelloRetryRequest message - received HelloRetryRequestMessage, but one was already processed.";
		private const string _shouldBeMaxOneCookie = "Cookie extension - invalid number of extensions (expected max 1).";
		private const string _shouldBeServerKeyShare = "KeyShare extension - unexpected KeyShareEntry. KeyShareClientHello extension does not allow server entry.";
		private const string _shouldBeOneKeyShare = "KeyShare extension - invalid number of extensions (expected 1).";
		private const string _shouldBeOnePresharedKey = "PresharedKey extension - invalid number of extensions (expected 1).";
		private const string _shouldBeTheSameShare = "KeyShare extension - KeyShareHelloRetryRequest.SelectedGroup != KeyShareServerHello.ServerShare.Group.";
		private const string _shouldBeExpectedCompressionMethod = "ServerHello message - unexpected LegacyCompressionMethod value.";
		private const string _shouldBeExpectedCipherSuite = "ServerHello message - unexpected CipherSuite value. ClientHello does not allow cipher suite.";
		private const string _shouldNotBeOldTlsVersion = "ServerHello message - found old TLS version flag in the Random value.";
		private const string _shouldBeSameSessionID = "ServerHello message - unexpected LegacySessionIdEcho value. ClientHello has different LegacySessionId value.";
		private const string _alpnShouldNotBePresent = "AppLayerProtocolNegotiation extension is not allowed in ServerHello message.";
		private const string _pskShouldNotBePresent = "PresharedKey extension is not allowed in ServerHello message.";
		private const string _pskSelectedIdentityOutOfRange = "PresharedKeyExtension.SelectedIdentity out of range.";
		private const string _hashAlgoEqualPskHashAlgo = "Server hash algorithm in cipher suite does not match PSK ticket hash algorithm.";
		private const string _shouldBePskDHeKe = "ClientHello does not allow PskDHeKe in the PskKeyExchangeModesExtension, but ServerHello contains KeyServerShare extension.";
		private const string _shouldBePskOnlyKe = "ClientHello does not allow Psk(only)ke in the PskKeyExchangeModesExtension, but ServerHello does not contain KeyServerShare extension.";

		/// <summary>
		/// Prepended to every error text so a failure names this state and the check that raised
		/// it.
		/// </summary>
		private const string _statePrefix = "ClientWaitForServerHelloState/";

		/// <summary>
		/// Passed to `cymyl.uccko` when a rebuilt ClientHello needs PSK binders.
		/// </summary>
		private readonly gxzxa _binderEntryService;
		/// <summary>
		/// Receives the negotiated cipher in `SetNegotiatedCipher`, the last step of the
		/// ServerHello path.
		/// </summary>
		private readonly ahqlx _tlsConnectionInfo;
		/// <summary>
		/// Maps a cipher suite to its hash algorithm id (`sxspt`), creates hashing objects
		/// (`kyesw`) and creates the handshake hash (`iglpj`).
		/// </summary>
		private readonly pcxun _hashServiceProvider;
		/// <summary>
		/// Derives the early secret (`izuvh`) and the handshake secret (`ufxgj`).
		/// </summary>
		private readonly rrfnq _keyScheduleService;
		/// <summary>
		/// Creates a new key pair for the group a HelloRetryRequest selects.
		/// </summary>
		private readonly giyvs _privatePublicKeyPairGenerator;

		/// <summary>
		/// Four of the services are null-checked before being stored, and the base state is built
		/// with `qdjwr.drqep`.
		/// </summary>
		public hgplm(
			qcbiy handshakeConnectionStateFactory,
			wlsfq previousState,
			ivomw handshakeSerializer,
			giyvs privatePublicKeyPairGenerator,
			pcxun hashServiceProvider,
			rrfnq keyScheduleService,
			gxzxa binderEntryService,
			ahqlx tlsConnectionInfo
		)
			: base(handshakeConnectionStateFactory, handshakeSerializer, previousState, qdjwr.drqep)
		{
			if (privatePublicKeyPairGenerator == null) { throw new ArgumentNullException(nameof(privatePublicKeyPairGenerator)); }
			if (hashServiceProvider == null) { throw new ArgumentNullException(nameof(hashServiceProvider)); }
			if (binderEntryService == null) { throw new ArgumentNullException(nameof(binderEntryService)); }
			if (tlsConnectionInfo == null) { throw new ArgumentNullException(nameof(tlsConnectionInfo)); }

			_privatePublicKeyPairGenerator = privatePublicKeyPairGenerator;
			_hashServiceProvider = hashServiceProvider;
			_keyScheduleService = keyScheduleService;
			_binderEntryService = binderEntryService;
			_tlsConnectionInfo = tlsConnectionInfo;
		}

		/// <summary>
		/// Sends a HelloRetryRequest to its own handler; otherwise it runs the ServerHello checks
		/// and secret derivation in a fixed order and ends with a `faldo` built by `lfuvg.dcrpk`
		/// with `qdjwr.wosbw`.
		/// </summary>
		protected override jkzgq<faldo> lhmjr(jhjcl message)
		{
			if (message.rixyd)
			{
				return ProcessHelloRetryRequest(message);
			}

			// The ALPN check gives back a value nobody reads; only the selected version is carried
			// forward.
			var versionChecked = zqtpm.enjom(
				CheckServerHelloVersion(message),
				version => CheckAlpnExtensionNotPresent(message),
				(version, alpnChecked) => new { version });
			// `Last()` takes the most recently recorded ClientHello, so the checks compare against
			// the hello this reply answers.
			var clientHelloRead = zqtpm.enjom(
				versionChecked,
				state => zqtpm.jxuvl<ttqoz>(this.jilhy<ttqoz>().Last()),
				(state, clientHello) => new { state.version, clientHello });
			var firstClientHelloRead = zqtpm.enjom(
				clientHelloRead,
				state => zqtpm.jxuvl<ttqoz>(this.jilhy<ttqoz>().First()),
				(state, firstClientHello) => state);
			var cipherSuiteChecked = zqtpm.enjom(
				firstClientHelloRead,
				state => CheckServerHelloParameters(message, state.clientHello),
				(state, cipherSuite) => new { state.version, state.clientHello, cipherSuite });
			// Produces the optional key share and the optional PSK identity the server agreed to.
			// Later steps read both of them.
			var keyShareParsed = zqtpm.enjom(
				cipherSuiteChecked,
				state => ParseServerKeyShare(message, state.clientHello),
				(state, serverKeyShare) => new { state.version, state.clientHello, state.cipherSuite, serverKeyShare });
			var pskModeChecked = zqtpm.enjom(
				keyShareParsed,
				state => CheckServerRespectsClientPskExchangeMode(state.serverKeyShare, state.clientHello),
				(state, modeChecked) => state);
			var pskHashChecked = zqtpm.enjom(
				pskModeChecked,
				state => CheckPskHashCompatibility(state.serverKeyShare.PskIdentity, state.cipherSuite),
				(state, hashChecked) => state);
			// `Single()` throws if the recorded ClientHello holds no supported-groups extension,
			// or more than one.
			var supportedGroupsRead = zqtpm.txskd(
				pskHashChecked,
				state => new
				{
					state.version,
					state.cipherSuite,
					state.serverKeyShare,
					supportedGroups = state.clientHello.bqvjg(ejzli.kkanq).Single().nygbd<trmva>()
				});
			var serverKeyShareChecked = zqtpm.enjom(
				supportedGroupsRead,
				state => CheckServerKeyShare(state.serverKeyShare.KeyShare, state.supportedGroups),
				(state, shareChecked) => state);
			// Stores the ticket of the agreed PSK identity in `jjqxy`, or an empty value when no
			// PSK was chosen.
			var pskTicketStored = zqtpm.enjom(
				serverKeyShareChecked,
				state => StorePskTicket(state.serverKeyShare.PskIdentity),
				(state, stored) => state);
			// The hash is built from the cipher suite checked above. It has to be stored before
			// the secret steps, which read `odhok`.
			var handshakeHashCreated = zqtpm.enjom(
				pskTicketStored,
				state => CreateHandshakeHash(state.cipherSuite),
				(state, handshakeHash) => new { state.version, state.cipherSuite, state.serverKeyShare, handshakeHash });
			var handshakeHashStored = zqtpm.enjom(
				handshakeHashCreated,
				state => StoreHandshakeHash(state.handshakeHash),
				(state, stored) => state);
			var keyExchangeRead = zqtpm.txskd(
				handshakeHashStored,
				state => new
				{
					state.version,
					state.cipherSuite,
					state.serverKeyShare,
					keyExchangeContext = this.hybad<udfiq>().kyopb().rteav
				});
			// The early secret is computed before `pxcec(message)` processes the ServerHello, and
			// the handshake secret only after it.
			var earlySecretCalculated = zqtpm.enjom(
				keyExchangeRead,
				state => CalculateEarlySecret(state.serverKeyShare, state.keyExchangeContext),
				(state, earlySecret) => new { state.version, state.cipherSuite, state.serverKeyShare, earlySecret });
			var serverHelloProcessed = zqtpm.enjom(
				earlySecretCalculated,
				state => pxcec(message),
				(state, processed) => state);
			var handshakeSecretCalculated = zqtpm.enjom(
				serverHelloProcessed,
				state => CalculateHandshakeSecret(state.earlySecret, state.serverKeyShare.KeyShare, state.cipherSuite),
				(state, handshakeSecret) => state);
			// Uses the group of the server's key share, or `dpume.vuzhz` when the server sent none
			// (PSK-only resumption).
			var groupSelected = zqtpm.txskd(
				handshakeSecretCalculated,
				state => new
				{
					state.version,
					state.cipherSuite,
					state.serverKeyShare,
					group = state.serverKeyShare.KeyShare.stbjf<dpume>(keyShare => keyShare.mhxmi.xrhxs, () => dpume.vuzhz)
				});
			var parametersLogged = zqtpm.txskd(
				groupSelected,
				state => new
				{
					state.version,
					state.cipherSuite,
					state.group,
					logged = LogNegotiatedParameters(state.serverKeyShare, state.version, state.group, state.cipherSuite)
				});

			// Stores the cipher on the connection info and then builds the follow-up state from
			// this one.
			return zqtpm.enjom(
				parametersLogged,
				state => SetNegotiatedCipher(state.version, state.group, state.cipherSuite),
				(state, cipherSet) => new faldo(lfuvg.dcrpk(this, qdjwr.wosbw, weybc)));
		}

		/// <summary>
		/// Checks the HelloRetryRequest, rejects a second one, checks that the requested group is
		/// acceptable, and builds a new ClientHello. That hello keeps the retained extensions, a
		/// fresh key share, an optional cookie and any hash-compatible PSK identities. It is then
		/// sent with `puxhc`.
		/// </summary>
		protected virtual jkzgq<faldo> ProcessHelloRetryRequest(jhjcl message)
		{
			// `pxcec(message)` runs before `CheckIsFirstHelloRetry`, so the count that check makes
			// is taken after this request has been processed.
			var versionChecked = zqtpm.enjom(
				CheckServerHelloVersion(message),
				version => pxcec(message),
				(version, processed) => new { version });
			var firstRetryChecked = zqtpm.enjom(
				versionChecked,
				state => CheckIsFirstHelloRetry(),
				(state, retryChecked) => state);
			var clientHelloRead = zqtpm.enjom(
				firstRetryChecked,
				state => zqtpm.jxuvl<ttqoz>(this.jilhy<ttqoz>().Last()),
				(state, clientHello) => new { clientHello });
			var cipherSuiteChecked = zqtpm.enjom(
				clientHelloRead,
				state => CheckServerHelloParameters(message, state.clientHello),
				(state, cipherSuite) => new { state.clientHello, cipherSuite });
			var retryKeyShareParsed = zqtpm.enjom(
				cipherSuiteChecked,
				state => ParseHelloRetryKeyShare(message),
				(state, retryKeyShare) => new { state.clientHello, state.cipherSuite, retryKeyShare });
			// `SingleOrDefault` yields null if the ClientHello had no key-share extension, and
			// throws if it had several.
			var clientKeyShareRead = zqtpm.txskd(
				retryKeyShareParsed,
				state => new
				{
					state.clientHello,
					state.cipherSuite,
					state.retryKeyShare,
					clientKeyShare = state.clientHello.bqvjg(ejzli.mpflm).SingleOrDefault()
				});
			var supportedGroupsRead = zqtpm.txskd(
				clientKeyShareRead,
				state => new
				{
					state.clientHello,
					state.cipherSuite,
					state.retryKeyShare,
					state.clientKeyShare,
					supportedGroups = state.clientHello.bqvjg(ejzli.kkanq).Single().nygbd<trmva>()
				});
			var groupChecked = zqtpm.enjom(
				supportedGroupsRead,
				state => CheckHelloRetryKeyShare(state.retryKeyShare, state.supportedGroups),
				(state, checkedGroup) => state);
			var clientKeySharesChecked = zqtpm.enjom(
				groupChecked,
				state => CheckHelloRetryKeyShareRespectsClientKeyShares(state.retryKeyShare, state.clientKeyShare),
				(state, checkedShares) => state);
			var cookieParsed = zqtpm.enjom(
				clientKeySharesChecked,
				state => TryParseServerCookie(message),
				(state, cookie) => new { state.clientHello, state.cipherSuite, state.retryKeyShare, cookie });
			// `ToArray()` runs the extension filter once. The result is later cast to
			// `vwphg<exnak>` for `CreateClientHelloAfterRetry`.
			var extensionsCreated = zqtpm.txskd(
				cookieParsed,
				state => new
				{
					state.clientHello,
					state.cipherSuite,
					extensions = CreateHelloRetryExtensions(state.clientHello, state.cookie, state.retryKeyShare).ToArray()
				});
			// The hash algorithm comes from the cipher suite the server chose. It is used both to
			// hash the first ClientHello and to filter PSK identities.
			var hashAlgorithmSelected = zqtpm.txskd(
				extensionsCreated,
				state => new
				{
					state.clientHello,
					state.cipherSuite,
					state.extensions,
					hashAlgorithmId = _hashServiceProvider.sxspt(state.cipherSuite)
				});
			var clientHelloHashed = zqtpm.enjom(
				hashAlgorithmSelected,
				state => CreateHashedClientHello(state.clientHello, state.hashAlgorithmId),
				(state, hashedClientHello) => new { state.cipherSuite, state.extensions, hashedClientHello });
			var newClientHelloCreated = zqtpm.enjom(
				clientHelloHashed,
				state => CreateClientHelloAfterRetry(state.hashedClientHello, message, state.cipherSuite, (vwphg<exnak>)state.extensions),
				(state, newClientHello) => new { newClientHello });
			// The sent message is then processed with `pxcec`, and the returned `faldo` pairs this
			// state with the new ClientHello.
			var newClientHelloSent = zqtpm.enjom(
				newClientHelloCreated,
				state => puxhc(state.newClientHello),
				(state, sentMessage) => new { state.newClientHello, sentMessage });

			return zqtpm.enjom(
				newClientHelloSent,
				state => pxcec(state.sentMessage),
				(state, processed) => new faldo((icxvt)this, (olgyb)state.newClientHello));
		}

		/// <summary>
		/// This only applies when a PSK identity was agreed; without one it succeeds. The two error
		/// branches compare the client's `jawwo` PSK-mode extension (`bgwaz`, `lyacm`) with whether
		/// the server sent a key share (`ouomu`, `lcgko`). Each fails with the constant message
		/// that describes that mismatch.
		/// </summary>
		private static jkzgq<dduwn> CheckServerRespectsClientPskExchangeMode(ServerKeyShareResult serverKeyShare, ttqoz clientHello)
		{
			return serverKeyShare.PskIdentity.stbjf<jkzgq<dduwn>>(
				pskIdentity =>
				{
					// `Single()` throws if the ClientHello has no PSK-mode extension, or more than
					// one.
					yfaeg pskModes = clientHello.bqvjg(ejzli.jawwo).Single().nygbd<yfaeg>();
					brdwg<pyfpm> keyShare = serverKeyShare.KeyShare;

					if (pskModes.bgwaz() && !pskModes.lyacm() && keyShare.ouomu)
					{
						return (jkzgq<dduwn>)lcfqq.rhesx(_statePrefix + "checkServerRespectsClientPskExchangeMode - " + _shouldBePskDHeKe);
					}
					if (!pskModes.bgwaz() && pskModes.lyacm() && keyShare.lcgko)
					{
						return (jkzgq<dduwn>)lcfqq.rhesx(_statePrefix + "checkServerRespectsClientPskExchangeMode - " + _shouldBePskOnlyKe);
					}

					return zqtpm.jxuvl<dduwn>(dduwn.atgxi);
				},
				() => (jkzgq<dduwn>)dduwn.atgxi
			);
		}

		/// <summary>
		/// Always logs version, group and cipher suite at Info level. It logs the PSK resumption
		/// mode only when an identity was agreed, and the ticket's creation and expiry times with
		/// its binary data only when Verbose logging is enabled.
		/// </summary>
		private dduwn LogNegotiatedParameters(ServerKeyShareResult serverKeyShare, auojs version, dpume group, hgxmv cipherSuite)
		{
			nnxmt.lleox(kyjyz, LogLevel.Info, "TLS", "Negotiating {0}, {1}, {2}.",
				new object[] { togol.ycxml(version), togol.jaecj(new dpume?(group)), togol.jhsiz(cipherSuite) });

			if (!serverKeyShare.PskIdentity.ouomu)
			{
				return dduwn.atgxi;
			}

			// The mode shown depends only on whether the server also sent a key share.
			mvpxa exchangeMode = serverKeyShare.KeyShare.ouomu ? mvpxa.kdgxd : mvpxa.ywjdr;
			nnxmt.lleox(kyjyz, LogLevel.Info, "TLS", "Trying to resume session using PSK ticket in {0} mode.",
				new object[] { togol.zowew(exchangeMode) });

			if (!nnxmt.kdpjc(kyjyz, LogLevel.Verbose))
			{
				return dduwn.atgxi;
			}

			bvckx ticket = serverKeyShare.PskIdentity.kyopb().ztqcm;
			nnxmt.dhjoy(kyjyz, LogLevel.Verbose, "TLS",
				cbqpp.yyekc("PSK session ticket (created: {0:yyyy-MM-dd HH:mm:ss}, valid to: {1:yyyy-MM-dd HH:mm:ss}).", new object[] { ticket.jvvdh, ticket.svtog }),
				ticket.uvnnz.qlpnq);

			return dduwn.atgxi;
		}

		/// <summary>
		/// Rejects a Random value carrying the old-version flag (`bdyqr`). It then requires exactly
		/// one supported-versions extension whose selected version is set and equals `auojs.kqmlp`,
		/// and returns that version.
		/// </summary>
		private static jkzgq<auojs> CheckServerHelloVersion(jhjcl message)
		{
			if (message.bdyqr())
			{
				return (jkzgq<auojs>)lcfqq.rhesx(_statePrefix + "checkServerHelloVersion - " + _shouldNotBeOldTlsVersion);
			}

			IEnumerable<exnak> versionExtensions = message.bqvjg(ejzli.inkor);
			// This covers both zero and several extensions. For example, two supported-versions
			// entries fail here before `Single()` could throw.
			if (!versionExtensions.Any() || versionExtensions.Count() > 1)
			{
				return (jkzgq<auojs>)lcfqq.rhesx(_statePrefix + "checkServerHelloVersion - " + _shouldBeSupportedVersionsExtension);
			}

			mudtb versionSupport = versionExtensions.Single().nygbd<mudtb>();
			if (!versionSupport.uruaq)
			{
				return (jkzgq<auojs>)lcfqq.rhesx(_statePrefix + "checkServerHelloVersion - " + _shouldBeSelectedVersionSet);
			}
			if (versionSupport.zanty != auojs.kqmlp) // TLS v1.3
			{
				return (jkzgq<auojs>)lcfqq.rhesx(_statePrefix + "checkServerHelloVersion - " + _shouldBeTls1_3);
			}

			return (jkzgq<auojs>)versionSupport.zanty;
		}

		/// <summary>
		/// The hashing object is disposed after `qiyux` returns the hashed ClientHello, so `qiyux`
		/// must not keep it.
		/// </summary>
		private jkzgq<ttqoz> CreateHashedClientHello(ttqoz clientHello, HashingAlgorithmId hashAlgorithmId)
		{
			using (HashingAlgorithm hashingAlgorithm = _hashServiceProvider.kyesw(hashAlgorithmId))
			{
				return (jkzgq<ttqoz>)clientHello.qiyux(hashingAlgorithm);
			}
		}

		/// <summary>
		/// The session echo is checked first, then compression, then the cipher suite. Only the
		/// cipher suite is returned.
		/// </summary>
		private static jkzgq<hgxmv> CheckServerHelloParameters(jhjcl message, ttqoz clientHello)
		{
			var sessionAndCompressionChecked = zqtpm.enjom(
				CheckLegacySession(message, clientHello),
				sessionChecked => CheckCompressionMethod(message),
				(sessionChecked, compressionChecked) => new { sessionChecked, compressionChecked });

			return zqtpm.enjom(
				sessionAndCompressionChecked,
				checks => CheckCipherSuite(message, clientHello),
				(checks, cipherSuite) => cipherSuite);
		}

		/// <summary>
		/// Succeeds only when `jilhy&lt;jhjcl&gt;` yields exactly one server hello message. Any
		/// other count is reported through `lcfqq.dpinj` instead of `rhesx`.
		/// </summary>
		private jkzgq<dduwn> CheckIsFirstHelloRetry()
		{
			if (this.jilhy<jhjcl>().Count() == 1)
			{
				return zqtpm.jxuvl<dduwn>(dduwn.atgxi);
			}

			return (jkzgq<dduwn>)lcfqq.dpinj(_statePrefix + "checkIsFirstHelloRetry - " + _moreServerHelloMessages);
		}

		/// <summary>
		/// Generates a key pair for the requested group and hands it to the shared `udfiq`
		/// key-exchange object, where `CalculateHandshakeSecret` later fetches it with `csawc`. It
		/// then copies the old ClientHello extensions minus those `IsRetainedExtension` drops, adds
		/// a one-entry key share with the new public key, and appends the cookie last when the
		/// server sent one.
		/// </summary>
		private IEnumerable<exnak> CreateHelloRetryExtensions(ttqoz clientHello, brdwg<iqfmj> cookie, drazj retryKeyShare)
		{
			dpume selectedGroup = retryKeyShare.nsjnp;
			udfiq keyExchange = this.hybad<udfiq>().kyopb();
			cvija keyPair = _privatePublicKeyPairGenerator.qslqw(selectedGroup);
			// Without storing the pair here, the handshake secret could not be computed after the
			// server answers the new hello.
			keyExchange.xglqg(keyPair);

			IEnumerable<exnak> retainedExtensions = ((IEnumerable<exnak>)clientHello.rpyva).Where(IsRetainedExtension);
			zrmxk[] keyShareEntries = new zrmxk[] { new zrmxk(retryKeyShare.nsjnp, keyPair.cxdci) };
			IEnumerable<exnak> extensions = dvgag.mlxpa<exnak>(retainedExtensions, new usfqk((vwphg<zrmxk>)keyShareEntries));

			return cookie.stbjf<IEnumerable<exnak>>(
				cookieExtension => dvgag.mlxpa<exnak>(extensions, cookieExtension),
				() => extensions);
		}

		/// <summary>
		/// Zero cookie extensions yield an empty value and one yields that cookie; more than one is
		/// an error.
		/// </summary>
		private static jkzgq<brdwg<iqfmj>> TryParseServerCookie(jhjcl message)
		{
			IEnumerable<exnak> cookieExtensions = message.bqvjg(ejzli.spgzk);

			if (cookieExtensions.Count() > 1)
			{
				return (jkzgq<brdwg<iqfmj>>)lcfqq.rhesx(_statePrefix + "tryParseServerCookie - " + _shouldBeMaxOneCookie);
			}

			exnak cookieSingleExtension = cookieExtensions.SingleOrDefault();

			return (jkzgq<brdwg<iqfmj>>)(cookieSingleExtension != null
				? jlwev.rwqnk<iqfmj>(cookieSingleExtension.nygbd<iqfmj>())
				: jlwev.jsloo<iqfmj>());
		}

		/// <summary>
		/// Fails when the client already offered a key share for the group the server now requests.
		/// `gfkbm` tests the entries of `hqhfh`.
		/// </summary>
		private static jkzgq<dduwn> CheckHelloRetryKeyShareRespectsClientKeyShares(drazj retryKeyShare, exnak clientKeyShareExtension)
		{
			usfqk clientKeyShare = clientKeyShareExtension.nygbd<usfqk>();

			if (clientKeyShare.hqhfh.gfkbm(entry => entry.xrhxs.Equals(retryKeyShare.nsjnp)))
			{
				return (jkzgq<dduwn>)lcfqq.rhesx(_statePrefix + "checkHelloRetryKeyShareRespectsClientKeyShares - " + _shouldBeServerKeyShare);
			}

			return (jkzgq<dduwn>)dduwn.atgxi;
		}

		/// <summary>
		/// Requires exactly one key-share extension; zero or two both fail the `Count() != 1` test.
		/// </summary>
		private static jkzgq<drazj> ParseHelloRetryKeyShare(jhjcl message)
		{
			IEnumerable<exnak> foundKeyShare = message.bqvjg(ejzli.mpflm);

			if (foundKeyShare.Count() != 1)
			{
				return (jkzgq<drazj>)lcfqq.rhesx(_statePrefix + "parseHelloRetryKeyShare - " + _shouldBeOneKeyShare);
			}

			drazj foundKeyShareEntry = foundKeyShare.First().nygbd<drazj>();

			return (jkzgq<drazj>)foundKeyShareEntry;
		}

		private static jkzgq<dduwn> CheckHelloRetryKeyShare(drazj retryKeyShare, trmva supportedGroups)
		{
			// The selected group must be one of the groups offered in the ClientHello.
			if (!supportedGroups.ffgij.gfkbm(group => group.Equals(retryKeyShare.nsjnp)))
			{
				return (jkzgq<dduwn>)lcfqq.rhesx(_statePrefix + "checkHelloRetryKeyShare - " + _shouldBeServerKeyShare);
			}

			return (jkzgq<dduwn>)dduwn.atgxi;
		}

		/// <summary>
		/// The hash type depends on the cipher suite, so it can only be created after the suite has
		/// been checked.
		/// </summary>
		private jkzgq<oiyon> CreateHandshakeHash(hgxmv cipherSuite)
		{
			oiyon handshakeHash = _hashServiceProvider.iglpj(cipherSuite);

			return zqtpm.jxuvl<oiyon>(handshakeHash);
		}

		private jkzgq<dduwn> StoreHandshakeHash(oiyon handshakeHash)
		{
			// The key derivations later read `odhok`, so this assignment must happen first.
			odhok = jlwev.rwqnk<oiyon>(handshakeHash);

			return (jkzgq<dduwn>)dduwn.atgxi;
		}

		/// <summary>
		/// When the server sent a key share, its group must be among the client's supported groups.
		/// If a HelloRetryRequest came earlier, the group must also equal the group that request
		/// selected. When no key share was sent, the check passes only if there was no retry.
		/// </summary>
		private jkzgq<dduwn> CheckServerKeyShare(brdwg<pyfpm> keyShare, trmva supportedGroups)
		{
			// `SingleOrDefault` gives null when no retry request was recorded, and throws if more
			// than one was.
			jhjcl helloRetryRequest = this.jilhy<jhjcl>().SingleOrDefault(serverHello => serverHello.rixyd);

			return keyShare.stbjf<jkzgq<dduwn>>(
				serverShare =>
				{
					dpume serverGroup = serverShare.mhxmi.xrhxs;

					if (!supportedGroups.ffgij.gfkbm(group => group.Equals(serverGroup)))
					{
						return (jkzgq<dduwn>)lcfqq.rhesx(_statePrefix + "checkServerKeyShare - " + _shouldBeServerKeyShare);
					}

					if (helloRetryRequest == null)
					{
						return (jkzgq<dduwn>)dduwn.atgxi;
					}

					return zqtpm.rmuru<drazj, dduwn>(
						ParseHelloRetryKeyShare(helloRetryRequest),
						retryKeyShare =>
						{
							if (serverGroup != retryKeyShare.nsjnp)
							{
								return (jkzgq<dduwn>)lcfqq.rhesx(_statePrefix + "checkServerKeyShare - " + _shouldBeTheSameShare);
							}

							return (jkzgq<dduwn>)dduwn.atgxi;
						});
				},
				() =>
				{
					if (helloRetryRequest != null)
					{
						return (jkzgq<dduwn>)lcfqq.rhesx(_statePrefix + "checkServerKeyShare - " + _shouldBeTheSameShare);
					}

					return (jkzgq<dduwn>)dduwn.atgxi;
				}
			);
		}

		/// <summary>
		/// Fetches the key pair stored for the server's group and pairs it with the server's public
		/// value (`tlxar`). It passes that, the early secret and the stored handshake hash to
		/// `ufxgj`, and keeps the result in `qzouw`.
		/// </summary>
		private jkzgq<mmjuk> CalculateHandshakeSecret(mmjuk earlySecret, brdwg<pyfpm> keyShare, hgxmv cipherSuite)
		{
			udfiq keyExchange = this.hybad<udfiq>().kyopb();
			try
			{
				dpume? selectedGroup = null;
				// With no server key share, both the group and the shared input stay empty, and
				// `ufxgj` is called without key-exchange material.
				brdwg<ddrxr> sharedKeyInput = brdwg<ddrxr>.oprlr;

				keyShare.izzlh(
					serverShare =>
					{
						selectedGroup = serverShare.mhxmi.xrhxs;
						cvija keyPair = keyExchange.csawc(selectedGroup.Value);
						sharedKeyInput = (brdwg<ddrxr>)new ddrxr(keyPair.blhvw, keyPair.iikvd, serverShare.mhxmi.tlxar);
					},
					() => { });

				mmjuk handshakeSecret = _keyScheduleService.ufxgj(earlySecret, odhok.kyopb(), sharedKeyInput, selectedGroup, cipherSuite);
				qzouw = (brdwg<mmjuk>)handshakeSecret;

				return (jkzgq<mmjuk>)handshakeSecret;
			}
			finally
			{
				// Runs whether or not the derivation throws, so `wvmzz` is reached on every exit
				// from the try block.
				keyExchange.wvmzz();
			}
		}

		/// <summary>
		/// With an agreed PSK identity its `sbkwh` value becomes the early secret. Without one,
		/// `izuvh` derives it from a key whose length equals `handshakeHash.zrrmb`. Either way the
		/// result is stored in `qzouw` and returned from there.
		/// </summary>
		private jkzgq<mmjuk> CalculateEarlySecret(ServerKeyShareResult serverKeyShare, csvag keyExchangeContext)
		{
			oiyon handshakeHash = odhok.kyopb();

			mmjuk earlySecret = serverKeyShare.PskIdentity.stbjf<mmjuk>(
				pskIdentity => pskIdentity.sbkwh,
				() =>
				{
					paqrj emptyKey = new paqrj((vwphg<byte>)new byte[(int)handshakeHash.zrrmb]);
					return _keyScheduleService.izuvh(szllm, emptyKey, handshakeHash, keyExchangeContext.ihuqu());
				});
			qzouw = (brdwg<mmjuk>)earlySecret;

			return (jkzgq<mmjuk>)qzouw.kyopb();
		}

		/// <summary>
		/// Reads the server's PSK and key-share extensions. A PSK is allowed only when the
		/// ClientHello's `rxgmi` is set, and its selected index must fall within `toyfm`. A key
		/// share is required when no PSK was chosen, and must appear exactly once if present at
		/// all.
		/// </summary>
		private jkzgq<ServerKeyShareResult> ParseServerKeyShare(jhjcl message, ttqoz clientHello)
		{
			IEnumerable<exnak> keyShareExtensions = message.bqvjg(ejzli.mpflm);
			IEnumerable<exnak> preSharedKeyExtensions = message.bqvjg(ejzli.vdkpc);
			bool foundServerPsk = preSharedKeyExtensions.Any();

			if (!clientHello.rxgmi && foundServerPsk)
			{
				return (jkzgq<ServerKeyShareResult>)lcfqq.tcixx(_statePrefix + "parseServerKeyShare - " + _pskShouldNotBePresent);
			}

			brdwg<uzwcn> resumptionIdentity = brdwg<uzwcn>.oprlr;
			if (foundServerPsk)
			{
				if (preSharedKeyExtensions.Count() != 1)
				{
					return (jkzgq<ServerKeyShareResult>)lcfqq.rhesx(_statePrefix + "parseServerKeyShare - " + _shouldBeOnePresharedKey);
				}

				aryhl preSharedKeyServerExtension = preSharedKeyExtensions.First().nygbd<aryhl>();
				ushort selectedIdentity = preSharedKeyServerExtension.mnaws;

				// For example, with two offered identities a `selectedIdentity` of 2 is out of
				// range, while 0 and 1 are accepted.
				if (selectedIdentity >= ((IEnumerable<uzwcn>)toyfm).Count())
				{
					return (jkzgq<ServerKeyShareResult>)lcfqq.rhesx(_statePrefix + "parseServerKeyShare - " + _pskSelectedIdentityOutOfRange);
				}

				uzwcn agreedIdentity = toyfm[selectedIdentity];
				agreedIdentity.ztqcm.wsuso();

				resumptionIdentity = (brdwg<uzwcn>)agreedIdentity;
			}

			brdwg<pyfpm> foundServerShare = brdwg<pyfpm>.oprlr;

			// With a PSK the key share is optional (psk_ke mode).
			if (!foundServerPsk || keyShareExtensions.Any())
			{
				if (keyShareExtensions.Count() != 1)
				{
					return (jkzgq<ServerKeyShareResult>)lcfqq.rhesx(_statePrefix + "parseServerKeyShare - " + _shouldBeOneKeyShare);
				}

				foundServerShare = (brdwg<pyfpm>)keyShareExtensions.First().nygbd<pyfpm>();
			}

			var parsedServerHandshakeIdentityMessage = new ServerKeyShareResult
			{
				KeyShare = foundServerShare,
				PskIdentity = resumptionIdentity,
			};

			return new jkzgq<ServerKeyShareResult>(parsedServerHandshakeIdentityMessage);
		}

		/// <summary>
		/// Any nonzero legacy compression method is rejected.
		/// </summary>
		private static jkzgq<dduwn> CheckCompressionMethod(jhjcl message)
		{
			if (message.pslkg != 0)
			{
				return (jkzgq<dduwn>)lcfqq.rhesx(_statePrefix + "checkCompressionMethod - " + _shouldBeExpectedCompressionMethod);
			}

			return (jkzgq<dduwn>)dduwn.atgxi;
		}

		/// <summary>
		/// The server's suite must appear in the ClientHello's offered list, as tested by `zwzob`.
		/// </summary>
		private static jkzgq<hgxmv> CheckCipherSuite(jhjcl message, ttqoz clientHello)
		{
			vwphg<ushort> offeredCipherSuites = clientHello.vdwpm;

			if (!offeredCipherSuites.zwzob(message.kymna))
			{
				return (jkzgq<hgxmv>)lcfqq.rhesx(_statePrefix + "checkCipherSuites" + _shouldBeExpectedCipherSuite);
			}

			return (jkzgq<hgxmv>)(hgxmv)message.kymna;
		}

		private static jkzgq<dduwn> CheckAlpnExtensionNotPresent(jhjcl message)
		{
			if (message.seimx(ejzli.gcwpz))
			{
				return (jkzgq<dduwn>)lcfqq.rhesx(_statePrefix + "checkAlpnExtensionNotPresent - " + _alpnShouldNotBePresent);
			}

			return (jkzgq<dduwn>)dduwn.atgxi;
		}

		/// <summary>
		/// Lengths are compared first, so a 32-byte session id answered with an empty echo fails
		/// before any bytes are compared. With equal lengths, `nwpme.pxpzd` compares every byte.
		/// </summary>
		private static jkzgq<dduwn> CheckLegacySession(jhjcl message, ttqoz clientHello)
		{
			vwphg<byte> sessionIdEcho = message.bxdzi;

			if (sessionIdEcho.kjmoa != clientHello.rggcl.kjmoa
				|| !nwpme.pxpzd(message.bxdzi.szeig(), 0, clientHello.rggcl.szeig(), 0, clientHello.rggcl.kjmoa))
			{
				return (jkzgq<dduwn>)lcfqq.rhesx(_statePrefix + "checkLegacySession - " + _shouldBeSameSessionID);
			}

			return (jkzgq<dduwn>)dduwn.atgxi;
		}

		/// <summary>
		/// With no PSK this passes. Otherwise the identity's hash algorithm (`kmgxm`) must equal
		/// the one `sxspt` maps the chosen cipher suite to.
		/// </summary>
		private jkzgq<dduwn> CheckPskHashCompatibility(brdwg<uzwcn> resumptionIdentity, hgxmv cipherSuite)
		{
			return resumptionIdentity.stbjf<jkzgq<dduwn>>(
				identity =>
				{
					HashingAlgorithmId serverHashAlgorithm = _hashServiceProvider.sxspt(cipherSuite);

					if (identity.kmgxm == serverHashAlgorithm)
					{
						return zqtpm.jxuvl<dduwn>(dduwn.atgxi);
					}

					return (jkzgq<dduwn>)lcfqq.rhesx(_statePrefix + "checkPskHashCompatibilityResult - " + _hashAlgoEqualPskHashAlgo);
				},
				() => (jkzgq<dduwn>)dduwn.atgxi
			);
		}

		/// <summary>
		/// `toyfm` is cleared and refilled with only the identities whose hash matches the chosen
		/// suite. For example, with one identity on each of two hashes and a suite mapped to the
		/// first, one identity remains. When none remain, the hello is built without a PSK
		/// extension. Either way the offered cipher suite list shrinks to the server's single
		/// choice.
		/// </summary>
		private jkzgq<ttqoz> CreateClientHelloAfterRetry(ttqoz clientHello, jhjcl helloRetryRequest, hgxmv cipherSuite, vwphg<exnak> extensions)
		{
			HashingAlgorithmId hashAlgorithmId = _hashServiceProvider.sxspt(cipherSuite);

			// Only PSK identities bound to the selected hash can be offered again.
			uzwcn[] compatibleIdentities = ((IEnumerable<uzwcn>)toyfm).Where(identity => identity.kmgxm == hashAlgorithmId).ToArray();
			toyfm.gbhzy();

			if (!compatibleIdentities.Any())
			{
				return (jkzgq<ttqoz>)new ttqoz(
					clientHello.nrsro,
					clientHello.yshxs,
					clientHello.rggcl,
					(vwphg<ushort>)new ushort[] { (ushort)cipherSuite },
					clientHello.cbckh,
					extensions);
			}

			toyfm.fjxdx(compatibleIdentities);

			IEnumerable<bvckx> tickets = compatibleIdentities.Select(identity => identity.ztqcm);
			aryhl preSharedKeyExtension = cymyl.sojgy(tickets);
			extensions = extensions.tjdji((vwphg<exnak>)new exnak[] { preSharedKeyExtension });

			ttqoz newClientHello = new ttqoz(
				clientHello.nrsro,
				clientHello.yshxs,
				clientHello.rggcl,
				(vwphg<ushort>)new ushort[] { (ushort)cipherSuite },
				clientHello.cbckh,
				extensions,
				(brdwg<aryhl>)preSharedKeyExtension);
			// `yzowp` is computed from the finished hello, so the extension list must be complete
			// before this call.
			newClientHello.yzowp = veqva.clgef(newClientHello);

			// The binder transcript joins the bytes of the hashed first ClientHello with those of
			// the HelloRetryRequest, in that order.
			vwphg<byte> transcript = bxkti.ofzad<byte>(clientHello.fmkkp, helloRetryRequest.fmkkp);

			return cymyl.uccko(newClientHello, compatibleIdentities, preSharedKeyExtension.ahvau.bjbnr, transcript, _binderEntryService);
		}

		private jkzgq<dduwn> StorePskTicket(brdwg<uzwcn> resumptionIdentity)
		{
			// `iapqh.ylbbg` maps the optional identity to its ticket, keeping emptiness.
			jjqxy = iapqh.ylbbg<uzwcn, bvckx>(resumptionIdentity, identity => identity.ztqcm);

			return (jkzgq<dduwn>)dduwn.atgxi;
		}

		/// <summary>
		/// `togol.apgnl` combines version, group and suite into one `TlsCipher`, which is stored in
		/// `_tlsConnectionInfo.dpwmg`.
		/// </summary>
		private jkzgq<dduwn> SetNegotiatedCipher(auojs version, dpume group, hgxmv cipherSuite)
		{
			Rebex.Net.TlsCipher negotiatedCipher = togol.apgnl(version, group, cipherSuite);
			_tlsConnectionInfo.dpwmg = (brdwg<Rebex.Net.TlsCipher>)negotiatedCipher;

			return (jkzgq<dduwn>)dduwn.atgxi;
		}

		/// <summary>
		/// Drops the old key share, the `qabcn` extension and the pre-shared key extension. The
		/// rebuilt ClientHello supplies its own key share and, when identities remain, its own PSK
		/// extension.
		/// </summary>
		private static bool IsRetainedExtension(exnak extension)
		{
			return extension.corot != ejzli.mpflm
				&& extension.corot != ejzli.qabcn
				&& extension.corot != ejzli.vdkpc;
		}

		/// <summary>
		/// Carries the two optional results of `ParseServerKeyShare` through the ServerHello chain.
		/// </summary>
		private class ServerKeyShareResult
		{
			public brdwg<pyfpm> KeyShare { get; set; }
			public brdwg<uzwcn> PskIdentity { get; set; }
		}
	}
}
