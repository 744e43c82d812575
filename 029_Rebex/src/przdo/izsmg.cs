/*
 * Checks a client's TLS 1.3 Hello on the server side and works out the connection parameters, then
 * either moves the handshake on or answers with a Hello Retry Request. vlpze pairs the base result
 * with the stored client hello, and exvnf then chains the checks through gacax.grunm and
 * gacax.eqsxm, carrying earlier results forward in anonymous records. The order matters: the
 * cipher suite's hash decides which session tickets can serve as a pre-shared key, the chosen
 * pre-shared key decides whether a missing supported-groups extension is accepted, and the key
 * share together with the pre-shared key decide whether a retry is needed. cjvbk, which holds any
 * retry request already sent, is read by SelectCipherSuite and CreateHelloRetryRequest so that the
 * suite is pinned across the retry and only one retry is ever sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex;

namespace przdo;

/// <summary>
/// Processes the client's Hello message, checks it and determines the negotiated parameters
/// of the TLS connection (version, cipher suite, key share group, signature algorithms, pre-shared key).
/// Responds with a Hello Retry Request when the client did not send a usable key share.
/// </summary>
internal class izsmg : fgnsf
{
	const string SupportedVersionsExtensionCount = "SupportedVersions extension - invalid number of extensions (expected 1).";

	const string SupportedVersionsInvalidVersions = "SupportedVersions extension - SupportedVersions does not have valid Versions property.";

	const string SupportedVersionsExpectedTls13 = "SupportedVersions extension - expected Tls13 version.";

	public const string eqbmf = "No common cipher suite found.";

	public const string asyoo = "(Updated second) ClientHello does not contain cipher suite selected by the HelloRetryRequest message.";

	public const string vgpze = "No common named group found.";

	public const string rhugw = "No common signature algorithms.";

	const string KeyShareExtensionCount = "KeyShare extension - invalid number of extensions (expected 1).";

	const string SupportedGroupsExtensionCount = "SupportedGroups (named group) extension - invalid number of extensions (expected 1).";

	const string SupportedGroupsExtensionCountWithKeyShare = "SupportedGroups (named group) extension - invalid number of extensions (expected 1 because Key Share Extension is not empty).";

	const string SignatureAlgorithmsExtensionCount = "Signature algorithms extension - invalid number of extensions (expected 1).";

	const string LegacyCompressionMethodsInvalid = "ClientHello.LegacyCompressionMethods must contain exactly one byte, set to zero.";

	const string PreSharedKeyNotLast = "PresharedKey must be the last extension in the ClientHello.";

	const string PskKeyExchangeModesExtensionCount = "PresharedKey exchange modes extension  - invalid number of extensions (expected 1 beacuse PresharedKeyExtension is present).";

	const string LegacyVersionInvalid = "The ClientHello legacy_version field must be set to 0x0303 (TLS 1.2).";

	const string AlpnEmpty = "Application-Layer Protocol Negotiation extension (ALPN) - empty extension data is not allowed.";

	const string ServerNameEmpty = "Server Name Indication extension (SNI) - empty extension data is not allowed.";

	const string ServerNameTypesNotUnique = "Server Name Indication extension - server name types shall be unique.";

	const string KeyShareInvalidPublicKey = "KeyShare extension - invalid client key share (public key).";

	/// <summary>
	/// Gives the hash algorithm for a cipher suite and creates the hashers; used both for matching
	/// tickets and for hashing the client hello before a retry.
	/// </summary>
	readonly ukomi cryptoProvider;

	readonly jthdy sessionTickets;

	readonly bqhac clientHelloListener;

	readonly rvkqt keyShareValidator;

	/// <summary>
	/// p3 to p5 are null-checked here; p6 is stored as given and later passed to SelectKeyShare as
	/// the public key validator.
	/// </summary>
	public izsmg(szwyn p0, vykiv p1, fgnsf p2, ukomi p3, jthdy p4, bqhac p5, rvkqt p6)
		: base(p0, p1, p2, zmjuz.opkxa)
	{
		if (p3 == null)
		{
			throw new ArgumentNullException(gp.he(37019));
		}
		if (p4 == null)
		{
			throw new ArgumentNullException(gp.he(37719));
		}
		if (p5 == null)
		{
			throw new ArgumentNullException(gp.he(37261));
		}
		cryptoProvider = p3;
		sessionTickets = p4;
		clientHelloListener = p5;
		keyShareValidator = p6;
	}

	protected override nhffi<qpxjr> vlpze(orqtg input)
	{
		// Attaches the client hello from kxore to the base result and then passes the pair's ofrcp
		// to dmgwh.
		return gacax.grunm(
			gacax.eqsxm(base.vlpze(input), (qpxjr result) => PairWithClientHello(result)),
			(mosjk<qpxjr, hevyd> pair) => ProcessClientHello(pair),
			(pair, response) => response);
	}

	protected override nhffi<qpxjr> exvnf(hevyd clientHello)
	{
		// Each step receives the previous step's record, and its result is merged into a new
		// record with one more field. Later steps read fields filled in by earlier ones, so
		// reordering steps changes which inputs they see.
		var versions = gacax.grunm(
			CheckLegacyVersion(clientHello),
			(yyybm legacyVersion) => GetSupportedVersion(clientHello),
			(legacyVersion, version) => new { LegacyVersion = legacyVersion, Version = version });

		var compression = gacax.grunm(
			versions,
			request => CheckCompressionMethods(clientHello),
			(request, compressionMethods) => new { request.Version, CompressionMethods = compressionMethods });

		var serverName = gacax.grunm(
			compression,
			request => GetServerNameExtension(clientHello),
			(request, extension) => new { request.Version, ServerName = extension });

		var alpn = gacax.grunm(
			serverName,
			request => GetAlpnExtension(clientHello),
			(request, extension) => new { request.Version, request.ServerName, Alpn = extension });

		var settings = gacax.eqsxm(
			alpn,
			request => new { request.Version, request.ServerName, request.Alpn, Settings = fnghi<ajoaa>(nqscu.gvbgf).zqxrh() });

		var options = gacax.eqsxm(
			settings,
			request => new { request.Version, request.ServerName, request.Alpn, request.Settings, Options = request.Settings.tjpod });

		var cipherSuite = gacax.grunm(
			options,
			request => SelectCipherSuite(clientHello, request.Options),
			(request, suite) => new { request.Version, request.ServerName, request.Alpn, request.Settings, request.Options, CipherSuite = suite });

		var preSharedKey = gacax.grunm(
			cipherSuite,
			request => SelectPreSharedKey(clientHello, request.CipherSuite, request.ServerName),
			(request, psk) => new { request.Version, request.ServerName, request.Alpn, request.Settings, request.Options, request.CipherSuite, PreSharedKey = psk });

		var keyShare = gacax.grunm(
			preSharedKey,
			request => SelectKeyShare(clientHello, request.Options, request.PreSharedKey, keyShareValidator),
			(request, selection) => new { request.Version, request.ServerName, request.Alpn, request.Settings, request.Options, request.CipherSuite, request.PreSharedKey, KeyShare = selection });

		var signatureAlgorithms = gacax.grunm(
			keyShare,
			request => SelectSignatureAlgorithms(clientHello, request.Options),
			(request, selection) => new { request.Version, request.ServerName, request.Alpn, request.Settings, request.CipherSuite, request.PreSharedKey, request.KeyShare, SignatureAlgorithms = selection });

		var certificateSignatureAlgorithms = gacax.grunm(
			signatureAlgorithms,
			request => GetCertificateSignatureAlgorithms(clientHello, request.SignatureAlgorithms.ClientAlgorithms),
			(request, algorithms) => new { request.Version, request.ServerName, request.Alpn, request.Settings, request.CipherSuite, request.PreSharedKey, request.KeyShare, request.SignatureAlgorithms, CertificateSignatureAlgorithms = algorithms });

		// Whether to retry is decided only after every parameter is chosen, so a retry still
		// reflects the selected suite and group.
		var retry = gacax.eqsxm(
			certificateSignatureAlgorithms,
			request => new { Request = request, RetryRequired = IsHelloRetryRequired(request.KeyShare, request.PreSharedKey) });

		var logged = gacax.eqsxm(
			retry,
			state => new { State = state, LogResult = LogNegotiatedParameters(state.RetryRequired, state.Request.Version, state.Request.KeyShare, state.Request.CipherSuite, state.Request.PreSharedKey) });

		return gacax.grunm(
			logged,
			step => CreateResponse(
				clientHello,
				step.State.Request.Version,
				step.State.Request.CipherSuite,
				step.State.Request.KeyShare,
				step.State.Request.PreSharedKey,
				step.State.Request.SignatureAlgorithms.CommonAlgorithms,
				step.State.Request.CertificateSignatureAlgorithms,
				step.State.Request.Settings,
				step.State.Request.ServerName,
				step.State.Request.Alpn,
				step.State.RetryRequired),
			(step, response) => response);
	}

	private static nhffi<krgyz<fqmee>> GetServerNameExtension(hevyd clientHello)
	{
		krgyz<uucuq> extension = clientHello.jeqty(rwvrz.wumht);
		// A missing SNI extension is not an error: an empty value is returned and GetServerName
		// later yields null.
		if (extension.ufeas)
		{
			return ulvsv.pudgg<fqmee>();
		}
		fqmee serverName = extension.zqxrh().phfft<fqmee>();
		// Two separate checks on the parsed extension can each reject the hello with a protocol
		// error.
		if (serverName.abxko())
		{
			return wsiwv.bvdrb(gp.he(37270));
		}
		if (!serverName.bdrqz)
		{
			return wsiwv.bvdrb(gp.he(37136));
		}
		return ulvsv.wisfe<fqmee>(serverName);
	}

	private static nhffi<krgyz<docru>> GetAlpnExtension(hevyd clientHello)
	{
		krgyz<uucuq> extension = clientHello.jeqty(rwvrz.nelfp);
		if (extension.ufeas)
		{
			return krgyz<docru>.snfsr;
		}
		docru alpn = extension.zqxrh().phfft<docru>();
		// Both failure checks use the same message, so the ALPN extension is rejected the same way
		// whether nalvp fails or the protocol list is empty.
		if (!alpn.nalvp)
		{
			return wsiwv.bvdrb(gp.he(38553));
		}
		vtjyj<string> protocols = alpn.vimqp;
		if (protocols.wxjwy)
		{
			return wsiwv.bvdrb(gp.he(38553));
		}
		return ulvsv.wisfe<docru>(alpn);
	}

	private euinp LogNegotiatedParameters(bool retryRequired, yyybm version, KeyShareSelection keyShare, Rebex.Net.Tls13.StandardCipherSuite cipherSuite, krgyz<yhpve> preSharedKey)
	{
		// On a retry only one short debug line is written, because the negotiated values are not
		// final yet.
		if (retryRequired)
		{
			kfrcb.nlbcj(jvmqm.Debug, gp.he(55376), gp.he(38501));
			return euinp.rhdaw;
		}

		dulks.jwawn(kfrcb, jvmqm.Debug, gp.he(55376), gp.he(38474), new object[] { xhsyu.zfpnu(version), xhsyu.qavra(keyShare.Group), xhsyu.saxjv(cipherSuite) });
		if (preSharedKey.wopni)
		{
			// The logged mode follows from the key share: with a key share the pre-shared key is
			// combined with a key exchange (psk_dhe_ke), without one it is used alone (psk_ke).
			Rebex.Net.Tls13.HandshakeProtocol.Extensions.PskKeyExchangeMode mode = keyShare.KeyShare.wopni
				? Rebex.Net.Tls13.HandshakeProtocol.Extensions.PskKeyExchangeMode.psk_dhe_ke
				: Rebex.Net.Tls13.HandshakeProtocol.Extensions.PskKeyExchangeMode.psk_ke;
			dulks.hdjwl(kfrcb, jvmqm.Debug, gp.he(55376), gp.he(38829), xhsyu.tailv(mode));
			if (dulks.wiwtm(kfrcb, jvmqm.Verbose))
			{
				lzaya ticket = preSharedKey.zqxrh().zwfhp;
				dulks.ncfjh(kfrcb, jvmqm.Verbose, gp.he(55376), roihn.ozcij(gp.he(38812), ticket.itclu, ticket.iptfv), ticket.fwchn.ubiqy);
			}
		}
		return euinp.rhdaw;
	}

	private nhffi<krgyz<yhpve>> SelectPreSharedKey(hevyd clientHello, Rebex.Net.Tls13.StandardCipherSuite cipherSuite, krgyz<fqmee> serverName)
	{
		// serverNameRequired is true when no server name setting exists or when its aiaug flag is
		// set. If the client sent no SNI while a name is required, resumption is skipped instead
		// of failing the handshake.
		krgyz<pkoeo> serverNameSettings = yyocp.hhhif;
		bool serverNameRequired = serverNameSettings.ufeas || serverNameSettings.zqxrh().aiaug;
		if (serverName.ufeas & serverNameRequired)
		{
			return ulvsv.pudgg<yhpve>();
		}

		krgyz<uucuq> pskExtension = clientHello.jeqty(rwvrz.dygqq);
		if (pskExtension.ufeas)
		{
			return ulvsv.pudgg<yhpve>();
		}
		krgyz<uucuq> lastExtension = clientHello.zcatx;
		// The pre-shared key extension must be the client's last extension; any other position,
		// including an empty extension list, is a protocol error.
		if (lastExtension.ufeas || lastExtension.zqxrh().mmlfm != rwvrz.dygqq)
		{
			return wsiwv.bvdrb(gp.he(38694));
		}

		krgyz<uucuq> modesExtension = clientHello.jeqty(rwvrz.mojdn);
		if (modesExtension.ufeas)
		{
			// A pre-shared key extension without the key exchange modes extension is rejected.
			return wsiwv.wffsi(gp.he(38061));
		}
		oswbd modes = modesExtension.zqxrh().phfft<oswbd>();
		mdlvj preSharedKey = pskExtension.zqxrh().phfft<mdlvj>();
		Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm = cryptoProvider.mkuzd(cipherSuite);

		ssiyf offeredKeys = preSharedKey.kxact;
		// Identities are tried in the client's order. For each one, the ticket looked up by its
		// identity must match the suite's hash algorithm and pass xukjq and ciynl(); the binder at
		// the same index is paired with it. The first identity that yields a ticket wins. For
		// example, if identity 0 has no ticket and identity 1 matches, index 1 and binder 1 are
		// used.
		krgyz<yhpve> candidate = offeredKeys.gjzdg
			.Select((ttwlg identity, int index) => rwzdf.tmeyh<lzaya, yhpve>(
				rwzdf.svjft<lzaya>(
					sessionTickets.neyqi(identity.xwdum),
					ticket => ticket.mkttw.ugjxm == hashAlgorithm && ticket.xukjq && ticket.ciynl()),
				ticket => new yhpve(ticket, preSharedKey.kxact.ummef[index], index, modes)))
			.FirstOrDefault(item => item.wopni);

		return rwzdf.tmeyh<yhpve, yhpve>(candidate, selected =>
		{
			// brqam is called with the selected ticket before the server name check below, so it
			// runs even when that check then rejects the ticket.
			sessionTickets.brqam(selected.zwfhp.xewwy.dcheq);

			// When the server name is optional and absent, the ticket is accepted without any name
			// comparison.
			if (!serverNameRequired && serverName.ufeas)
			{
				return selected;
			}

			fqmee requestedName = serverName.zqxrh();
			// At this point the client sent SNI. The ticket is kept only if its qvfbp names share
			// at least one entry with the requested names.
			if (!selected.zwfhp.mkttw.qvfbp.Intersect(requestedName.meiqr).Any())
			{
				return null;
			}

			return selected;
		});
	}

	private static nhffi<yyybm> GetSupportedVersion(hevyd clientHello)
	{
		krgyz<uucuq> extension = clientHello.jeqty(rwvrz.wxgbz);
		if (extension.ufeas)
		{
			// A missing supported-versions extension is a different kind of error (acwnr) from a
			// malformed one (bvdrb) or one that does not offer TLS 1.3 (wffsi).
			return wsiwv.acwnr(gp.he(37910));
		}
		sxpot versions = extension.zqxrh().phfft<sxpot>();
		if (!versions.ovyfv)
		{
			return wsiwv.bvdrb(gp.he(38376));
		}
		if (versions.ndnrt())
		{
			return yyybm.Tls13;
		}

		return wsiwv.wffsi(gp.he(38256));
	}

	private static nhffi<ArrayView<byte>> CheckCompressionMethods(hevyd clientHello)
	{
		ArrayView<byte> methods = clientHello.xkprs;
		// Exactly one compression method, and it must be zero; for example an array of [0, 1] or
		// an empty array is rejected.
		if (methods.Length != 1 || clientHello.xkprs[0] != 0)
		{
			return wsiwv.bvdrb(gp.he(35582));
		}
		return clientHello.xkprs;
	}

	private static nhffi<yyybm> CheckLegacyVersion(hevyd clientHello)
	{
		// The legacy version field must equal yyybm.kjvkh; the real version comes from the
		// supported-versions extension.
		if (clientHello.zciae != yyybm.kjvkh)
		{
			return wsiwv.bvdrb(gp.he(35440));
		}
		return clientHello.zciae;
	}

	private nhffi<qpxjr> CreateResponse(hevyd clientHello, yyybm version, Rebex.Net.Tls13.StandardCipherSuite cipherSuite, KeyShareSelection keyShare, krgyz<yhpve> preSharedKey, ArrayView<xdidz> signatureAlgorithms, ArrayView<xdidz> certificateSignatureAlgorithms, ajoaa settings, krgyz<fqmee> serverName, krgyz<docru> alpn, bool retryRequired)
	{
		if (retryRequired)
		{
			// Retry path: build the retry request, hash the client hello with the suite's hash,
			// pass the request to bbznt and then nller, and move to the single transition whose
			// yypnh is zmjuz.tuqzm. Single throws unless exactly one such transition exists.
			nhffi<rfivb> retryRequest = gacax.grunm(
				CreateHelloRetryRequest(clientHello, cipherSuite, keyShare.Group.Value),
				(rfivb request) => HashClientHello(clientHello, cipherSuite),
				(request, hashedClientHello) => request);
			// Each stage keeps passing the retry request along and discards the intermediate
			// results.
			nhffi<rfivb> written = gacax.grunm(
				retryRequest,
				(rfivb request) => bbznt(request),
				(request, message) => request);
			nhffi<rfivb> recorded = gacax.grunm(
				written,
				(rfivb request) => nller(request),
				(request, message) => request);
			return gacax.eqsxm(
				recorded,
				(rfivb request) => new qpxjr(qqniy.Single(transition => transition.yypnh == zmjuz.tuqzm), request));
		}

		lqldb info = CreateClientHelloInfo(serverName, alpn, preSharedKey);
		// The listener is told about the hello before the parameters are built, and vbbdn and
		// finwj are read from the same info object afterwards.
		clientHelloListener.qjwik(info);

		djnym parameters = new djnym(version, cipherSuite, cryptoProvider.mkuzd(cipherSuite), keyShare.KeyShare, preSharedKey, signatureAlgorithms, certificateSignatureAlgorithms, settings, serverName, info.vbbdn, info.finwj);
		return new qpxjr(nkdmt.bohzh(this, zmjuz.allhb, aqzep), parameters);
	}

	private static lqldb CreateClientHelloInfo(krgyz<fqmee> serverName, krgyz<docru> alpn, krgyz<yhpve> preSharedKey)
	{
		string hostName = GetServerName(serverName);
		vtjyj<string> protocols = GetAlpnProtocols(alpn);
		bool noPreSharedKey = preSharedKey.ufeas;
		return new lqldb(hostName, protocols, noPreSharedKey);
	}

	private static string GetServerName(krgyz<fqmee> serverName)
	{
		if (!serverName.wopni)
		{
			return null;
		}
		vtjyj<uqlly> names = serverName.zqxrh().meiqr;
		// Only the first server name entry is reported.
		return names[0].gzloi;
	}

	private static vtjyj<string> GetAlpnProtocols(krgyz<docru> alpn)
	{
		if (alpn.wopni && alpn.zqxrh().nalvp)
		{
			return alpn.zqxrh().vimqp;
		}
		// A missing or unusable ALPN extension gives an empty protocol list rather than null.
		return itbpu.tkvce<string>();
	}

	private static bool IsHelloRetryRequired(KeyShareSelection keyShare, krgyz<yhpve> preSharedKey)
	{
		// A key share for the chosen group means no retry. Without one, a retry is needed unless a
		// pre-shared key is present whose pqqnd.idhlb() is true; with no pre-shared key the result
		// is always true.
		if (!keyShare.KeyShare.ufeas)
		{
			return false;
		}
		if (!preSharedKey.ufeas)
		{
			return !preSharedKey.zqxrh().pqqnd.idhlb();
		}
		return true;
	}

	private nhffi<rfivb> CreateHelloRetryRequest(hevyd clientHello, Rebex.Net.Tls13.StandardCipherSuite cipherSuite, ealom group)
	{
		krgyz<rfivb> previousRequest = cjvbk;
		// A second retry request for the same connection is refused, so a client gets at most one
		// retry.
		if (previousRequest.wopni)
		{
			return wsiwv.vnoru();
		}
		// The retry carries the client's jqcdk, the selected suite and only two extensions, built
		// below.
		return new rfivb(yyybm.Tls12, wahtm.ykwoj, clientHello.jqcdk, (ushort)cipherSuite, 0, CreateHelloRetryRequestExtensions(group));
	}

	private static gprer CreateHelloRetryRequestExtensions(ealom group)
	{
		gprer extensions = gprer.ramsu();

		// Announces TLS 1.3 as the selected version and names the group the client must send a key
		// share for.
		extensions.tugmh(new sxpot(yyybm.Tls13, nqscu.ServerHello));

		extensions.tugmh(new ekkxr(group, nqscu.ServerHello));
		return extensions;
	}

	private nhffi<hevyd> HashClientHello(hevyd clientHello, Rebex.Net.Tls13.StandardCipherSuite cipherSuite)
	{
		Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm = cryptoProvider.mkuzd(cipherSuite);
		// The hasher is disposed when this method returns, so fsscc must finish with it before
		// then.
		using (kudfu hasher = cryptoProvider.wwabl(hashAlgorithm))
		{
			return clientHello.fsscc(hasher);
		}
	}

	/// <remarks>
	/// https://datatracker.ietf.org/doc/html/rfc8446#section-4.2.3
	/// </remarks>
	private static nhffi<SignatureAlgorithmSelection> SelectSignatureAlgorithms(hevyd clientHello, saiiq options)
	{
		krgyz<uucuq> extension = clientHello.jeqty(rwvrz.wmgwg);
		if (extension.ufeas)
		{
			return wsiwv.acwnr(gp.he(35834));
		}
		ArrayView<xdidz> clientAlgorithms = extension.zqxrh().phfft<dsvgk>().bkdby;
		// Common algorithms keep the server's order from options.dudru, because Intersect keeps
		// the order of its first sequence. No overlap is a negotiation failure.
		ArrayView<xdidz> commonAlgorithms = bijxv.jlcli<xdidz>(options.dudru.Intersect(clientAlgorithms).ToArray());
		if (commonAlgorithms.IsEmpty)
		{
			return wsiwv.wffsi(gp.he(35698));
		}
		return new SignatureAlgorithmSelection(clientAlgorithms, commonAlgorithms);
	}

	private static nhffi<ArrayView<xdidz>> GetCertificateSignatureAlgorithms(hevyd clientHello, ArrayView<xdidz> defaultAlgorithms)
	{
		krgyz<uucuq> extension = clientHello.jeqty(rwvrz.pjpiy);
		if (extension.ufeas)
		{
			// Without the certificate-specific extension, the client's general signature algorithm
			// list is used for certificates.
			return defaultAlgorithms;
		}
		return extension.zqxrh().phfft<dsvgk>().bkdby;
	}

	private nhffi<Rebex.Net.Tls13.StandardCipherSuite> SelectCipherSuite(hevyd clientHello, saiiq options)
	{
		ushort requiredSuite = 0;
		krgyz<rfivb> previousRequest = cjvbk;
		// After a retry, the client's second hello must offer the suite named in the retry
		// request; no new selection is made.
		if (previousRequest.wopni)
		{
			requiredSuite = cjvbk.zqxrh().vfuee;
		}

		if (requiredSuite != 0)
		{
			if (!clientHello.rileb.Contains(requiredSuite))
			{
				return wsiwv.wffsi(gp.he(34965));
			}
			return (Rebex.Net.Tls13.StandardCipherSuite)requiredSuite;
		}

		ArrayView<ushort> supportedSuites = options.mnoaj;
		// The client's order decides: the first client suite the server supports wins. For
		// example, client [0x1302, 0x1301] with server [0x1301, 0x1302] gives 0x1302.
		using (ArrayView<ushort>.Enumerator enumerator = clientHello.rileb.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				ushort suite = enumerator.Current;
				if (supportedSuites.Contains(suite))
				{
					return (Rebex.Net.Tls13.StandardCipherSuite)suite;
				}
			}
		}
		return wsiwv.wffsi(gp.he(34943));
	}

	private static nhffi<KeyShareSelection> SelectKeyShare(hevyd clientHello, saiiq options, krgyz<yhpve> preSharedKey, rvkqt validator)
	{
		krgyz<uucuq> supportedGroups = clientHello.jeqty(rwvrz.plypm);
		krgyz<uucuq> keyShareExtension = clientHello.jeqty(rwvrz.ewrwm);
		if (keyShareExtension.ufeas)
		{
			return wsiwv.acwnr(gp.he(35208));
		}
		sobkv keyShares = keyShareExtension.zqxrh().phfft<sobkv>();

		// Without supported groups, the hello is accepted only when a pre-shared key is present
		// and its pqqnd.idhlb() is true. Even then the key share list must be empty, giving a
		// selection with no group and no share, which IsHelloRetryRequired turns into no retry, so
		// Group.Value in CreateResponse is not reached on that path.
		if (supportedGroups.ufeas && (preSharedKey.ufeas || !preSharedKey.zqxrh().pqqnd.idhlb()))
		{
			return wsiwv.acwnr(gp.he(35130));
		}
		if (supportedGroups.ufeas && keyShares.yasde.wxjwy)
		{
			return new KeyShareSelection(null, krgyz<uyqul>.snfsr);
		}
		if (supportedGroups.ufeas && !keyShares.yasde.wxjwy)
		{
			return wsiwv.acwnr(gp.he(36530));
		}

		// Groups keep the client's supported-groups order, and the first one the server also
		// supports is chosen, even if the client sent a key share only for a later group.
		ealom[] commonGroups = supportedGroups.zqxrh().phfft<ppjzc>().xxayr.Intersect(options.afjep).ToArray();
		if (!commonGroups.Any())
		{
			return wsiwv.wffsi(gp.he(36451));
		}

		ealom group = commonGroups[0];

		IEnumerable<uyqul> matchingShares = keyShares.yasde.Where(share => share.zbrnj == group);

		if (!matchingShares.Any())
		{
			// No key share for the chosen group leaves the share empty, which leads to a Hello
			// Retry Request naming this group.
			return new KeyShareSelection(group, krgyz<uyqul>.snfsr);
		}
		if (matchingShares.Count() != 1)
		{
			return wsiwv.bvdrb(gp.he(35208)); // more than one key share for the selected group is not allowed
		}

		uyqul keyShare = matchingShares.Single();
		// The single matching share's public key must pass the validator, otherwise the hello is
		// rejected.
		if (!validator.bmrtc(keyShare.zbrnj, keyShare.gpgjx))
		{
			return wsiwv.bvdrb(gp.he(36786));
		}

		return new KeyShareSelection(group, keyShare);
	}

	private mosjk<qpxjr, hevyd> PairWithClientHello(qpxjr result)
	{
		return new mosjk<qpxjr, hevyd>(result, kxore.zqxrh());
	}

	private nhffi<qpxjr> ProcessClientHello(mosjk<qpxjr, hevyd> pair)
	{
		return dmgwh(pair.ofrcp);
	}

	/// <summary>
	/// Group is null only when the client sent neither supported groups nor key shares; KeyShare is
	/// empty when a retry for Group is needed.
	/// </summary>
	private struct KeyShareSelection
	{
		public KeyShareSelection(ealom? group, krgyz<uyqul> keyShare)
		{
			this = default(KeyShareSelection);
			Group = group;
			KeyShare = keyShare;
		}

		public ealom? Group { get; private set; }

		public krgyz<uyqul> KeyShare { get; private set; }
	}

	/// <summary>
	/// ClientAlgorithms keeps the client's full list, which is the fallback for certificate
	/// algorithms; CommonAlgorithms is the non-empty intersection used for the handshake signature.
	/// </summary>
	private struct SignatureAlgorithmSelection
	{
		public SignatureAlgorithmSelection(ArrayView<xdidz> clientAlgorithms, ArrayView<xdidz> commonAlgorithms)
		{
			this = default(SignatureAlgorithmSelection);
			ClientAlgorithms = clientAlgorithms;
			CommonAlgorithms = commonAlgorithms;
		}

		public ArrayView<xdidz> ClientAlgorithms { get; private set; }

		public ArrayView<xdidz> CommonAlgorithms { get; private set; }
	}
}
