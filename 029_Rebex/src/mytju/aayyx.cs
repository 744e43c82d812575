/*
 * Validates a TLS 1.3 ClientHello and answers it, either with a full server hello or with a single
 * hello-retry request. aklyw chains the checks in a fixed order through yaizl.dvklj and
 * yaizl.ycykf: legacy version, supported versions, compression, SNI, ALPN, cipher suite,
 * pre-shared key, key share, signature algorithms, then the retry decision. Later steps read
 * earlier results, so reordering breaks them. The PSK lookup needs the cipher suite's hash and the
 * server name, and key-share selection needs the PSK. The class reads messages from the shared
 * handshake history through rvqlt and satle, and a second ClientHello is checked against the retry
 * request already recorded there.
 */
namespace mytju
{
	using System;
	using System.Linq;
	using System.Collections.Generic;
	using Rebex.Security.Cryptography;
	
	internal class aayyx : skldm
	{
		private const string SupportedVersionsCountError = "SupportedVersions extension - invalid number of extensions (expected 1).";
		
		private const string SupportedVersionsInvalidError = "SupportedVersions extension - SupportedVersions does not have valid Versions property.";
		
		private const string SupportedVersionsTls13Error = "SupportedVersions extension - expected Tls13 version.";
		
		public const string gxwba = "No common cipher suite found.";
		
		public const string xjpau = "(Updated second) ClientHello does not contain cipher suite selected by the HelloRetryRequest message.";
		
		public const string sthpf = "No common named group found.";
		
		public const string tfwed = "No common signature algorithms.";
		
		private const string KeyShareCountError = "KeyShare extension - invalid number of extensions (expected 1).";
		
		private const string SupportedGroupsCountError = "SupportedGroups (named group) extension - invalid number of extensions (expected 1).";
		
		private const string SupportedGroupsKeyShareError = "SupportedGroups (named group) extension - invalid number of extensions (expected 1 because Key Share Extension is not empty).";
		
		private const string SignatureAlgorithmsCountError = "Signature algorithms extension - invalid number of extensions (expected 1).";
		
		private const string SignatureAlgorithmsCertCountError = "Signature algorithms cert extension - invalid number of extensions (expected 0 or 1).";
		
		private const string CompressionMethodsError = "ClientHello.LegacyCompressionMethods must contain exactly one byte, set to zero.";
		
		private const string PresharedKeyCountError = "PresharedKey extension - invalid number of extensions (expected 0 or 1).";
		
		private const string PresharedKeyPositionError = "PresharedKey must be the last extension in the ClientHello.";
		
		private const string PresharedKeyModesCountError = "PresharedKey exchange modes extension  - invalid number of extensions (expected 1 beacuse PresharedKeyExtension is present).";
		
		private const string LegacyVersionError = "The ClientHello legacy_version field must be set to 0x0303 (TLS 1.2).";
		
		private const string AlpnCountError = "Application-Layer Protocol Negotiation extension (ALPN) - invalid number of extensions (expected 0 or 1).";
		
		private const string AlpnEmptyError = "Application-Layer Protocol Negotiation extension (ALPN) - empty extension data is not allowed.";
		
		private const string ServerNameCountError = "Server Name Indication extension (SNI) - invalid number of extensions (expected 0 or 1).";
		
		private const string ServerNameEmptyError = "Server Name Indication extension (SNI) - empty extension data is not allowed.";
		
		private const string ServerNameTypesError = "Server Name Indication extension - server name types shall be unique.";
		
		private readonly rurfw hashServiceProvider;
		
		private readonly lonxp serverPskSessionTicketService;
		
		private readonly fyuvu clientHelloNotifyService;
		
		/// <summary>
		/// All three services are required and kept for the state's lifetime. The base receives
		/// fujpc.woiyk as this state's identifier.
		/// </summary>
		public aayyx(ehlyd handshakeConnectionStateFactory, uubxt messageSerializer, skldm previousState, rurfw hashServiceProvider, lonxp serverPskSessionTicketService, fyuvu clientHelloNotifyService) : 
				base(handshakeConnectionStateFactory, messageSerializer, previousState, fujpc.woiyk)
		{
			if ((hashServiceProvider == null))
			{
				throw new System.ArgumentNullException(fs.gh(50156));
			}
			if ((serverPskSessionTicketService is null))
			{
				throw new System.ArgumentNullException(fs.gh(49960));
			}
			if ((clientHelloNotifyService is null))
			{
				throw new System.ArgumentNullException(fs.gh(49910));
			}
			this.hashServiceProvider = hashServiceProvider;
			this.serverPskSessionTicketService = serverPskSessionTicketService;
			this.clientHelloNotifyService = clientHelloNotifyService;
		}
		
		protected override evwwe<sspyk> sjbwd(zlgry p0)
		{
			// After the base step finishes, processing continues with the newest xbtyz in the
			// message history, so after a retry the second ClientHello is used rather than the
			// first.
			return yaizl.dvklj(
				yaizl.ycykf(base.sjbwd(p0), state => new { State = state, ClientHello = this.rvqlt<xbtyz>().Last() }),
				n => this.gdqkd(n.ClientHello),
				(n, result) => result);
		}
		
		protected override evwwe<sspyk> aklyw(xbtyz p0)
		{
			xbtyz clientHello = p0;
			// The legacy version is checked before supported_versions, so a bad legacy_version is
			// reported even when supported_versions is also wrong. Only the negotiated version is
			// carried forward.
			var withVersion = yaizl.dvklj(
				CheckLegacyVersion(clientHello),
				legacyVersion => CheckSupportedVersions(clientHello),
				(legacyVersion, version) => new { Version = version });
			// The compression check only gates the chain. Its value is dropped and the earlier
			// anonymous object passes through unchanged.
			var withCompression = yaizl.dvklj(
				withVersion,
				n => CheckCompressionMethods(clientHello),
				(n, compressionMethods) => n);
			var withServerName = yaizl.dvklj(
				withCompression,
				n => GetServerNameExtension(clientHello),
				(n, serverName) => new { n.Version, ServerName = serverName });
			var withAlpn = yaizl.dvklj(
				withServerName,
				n => GetAlpnExtension(clientHello),
				(n, alpn) => new { n.Version, n.ServerName, Alpn = alpn });
			// Settings come from the history through satle<uhfdb>().omamo(). Their wuaqz member
			// supplies the server's allowed suites, groups and signature algorithms to the
			// selection steps below.
			var withSettings = yaizl.ycykf(
				withAlpn,
				n => new { n.Version, n.ServerName, n.Alpn, Settings = this.satle<uhfdb>().omamo() });
			var withParameters = yaizl.ycykf(
				withSettings,
				n => new { n.Version, n.ServerName, n.Alpn, n.Settings, Parameters = n.Settings.wuaqz });
			var withCipherSuite = yaizl.dvklj(
				withParameters,
				n => this.SelectCipherSuite(clientHello, n.Parameters),
				(n, cipherSuite) => new { n.Version, n.ServerName, n.Alpn, n.Settings, n.Parameters, CipherSuite = cipherSuite });
			// Needs the already chosen cipher suite, because a ticket is only usable when its hash
			// algorithm matches that suite's hash.
			var withPresharedKey = yaizl.dvklj(
				withCipherSuite,
				n => this.FindPresharedKey(clientHello, n.CipherSuite, n.ServerName),
				(n, presharedKey) => new { n.Version, n.ServerName, n.Alpn, n.Settings, n.Parameters, n.CipherSuite, PresharedKey = presharedKey });
			// The PSK result is passed in because a missing supported_groups extension is
			// tolerated only for some PSKs.
			var withKeyShare = yaizl.dvklj(
				withPresharedKey,
				n => SelectKeyShare(clientHello, n.Parameters, n.PresharedKey),
				(n, keyShare) => new { n.Version, n.ServerName, n.Alpn, n.Settings, n.Parameters, n.CipherSuite, n.PresharedKey, KeyShare = keyShare });
			var withSignatureAlgorithms = yaizl.dvklj(
				withKeyShare,
				n => GetSignatureAlgorithms(clientHello, n.Parameters),
				(n, signatureAlgorithms) => new { n.Version, n.ServerName, n.Alpn, n.Settings, n.Parameters, n.CipherSuite, n.PresharedKey, n.KeyShare, SignatureAlgorithms = signatureAlgorithms });
			var withCertificateSignatureAlgorithms = yaizl.dvklj(
				withSignatureAlgorithms,
				n => GetCertificateSignatureAlgorithms(clientHello, n.Parameters, n.SignatureAlgorithms),
				(n, certificateSignatureAlgorithms) => new { n.Version, n.ServerName, n.Alpn, n.Settings, n.CipherSuite, n.PresharedKey, n.KeyShare, n.SignatureAlgorithms, CertificateSignatureAlgorithms = certificateSignatureAlgorithms });
			// Parameters is not carried past this point. Only the selected values reach logging
			// and CreateResponse.
			var withHelloRetry = yaizl.ycykf(
				withCertificateSignatureAlgorithms,
				n => new { n.Version, n.ServerName, n.Alpn, n.Settings, n.CipherSuite, n.PresharedKey, n.KeyShare, n.SignatureAlgorithms, n.CertificateSignatureAlgorithms, HelloRetryRequired = IsHelloRetryRequired(n.KeyShare, n.PresharedKey) });
			// Logging is written as a projection returning wskxt.xxolt so it fits into the chain.
			// The Logged value itself is never read.
			var withLog = yaizl.ycykf(
				withHelloRetry,
				n => new { n.Version, n.ServerName, n.Alpn, n.Settings, n.CipherSuite, n.PresharedKey, n.KeyShare, n.SignatureAlgorithms, n.CertificateSignatureAlgorithms, n.HelloRetryRequired, Logged = this.LogNegotiationResult(n.HelloRetryRequired, n.Version, n.KeyShare, n.CipherSuite, n.PresharedKey) });
			return yaizl.dvklj(
				withLog,
				n => this.CreateResponse(clientHello, n.Version, n.CipherSuite, n.KeyShare, n.PresharedKey, n.SignatureAlgorithms, n.CertificateSignatureAlgorithms, n.Settings, n.ServerName, n.Alpn, n.HelloRetryRequired),
				(n, result) => result);
		}
		
		private static evwwe<mszul<pdqih>> GetServerNameExtension(xbtyz clientHello)
		{
			// Each extension lookup counts matches by type, so a repeated extension is detected
			// here instead of being silently merged.
			IEnumerable<uzjjj> extensions = clientHello.nazdb(rofdf.czwxo);
			if (!extensions.Any())
			{
				// A missing SNI extension is not an error. It yields an empty optional, which
				// later disables PSK resumption and leaves the host name null.
				return mszul<pdqih>.frfgc;
			}
			if (extensions.Count() != 1)
			{
				return giiol.ycqqf(fs.gh(49903));
			}
			pdqih serverName = extensions.Single().oifoc<pdqih>();
			// Two checks on the parsed value, wybja() and osycp, each reject the extension, with
			// separate failure texts.
			if (serverName.wybja())
			{
				return giiol.ycqqf(fs.gh(49436));
			}
			if (!serverName.osycp)
			{
				return giiol.ycqqf(fs.gh(49566));
			}
			return ukmjo.ncjau<pdqih>(serverName);
		}
		
		private static evwwe<mszul<azofs>> GetAlpnExtension(xbtyz clientHello)
		{
			IEnumerable<uzjjj> extensions = clientHello.nazdb(rofdf.rzxdv);
			if (!extensions.Any())
			{
				return mszul<azofs>.frfgc;
			}
			if (extensions.Count() != 1)
			{
				return giiol.ycqqf(fs.gh(49175));
			}
			azofs alpn = extensions.Single().oifoc<azofs>();
			// ALPN must pass yfwcg and carry a non-empty protocol list kjebd. Otherwise the
			// handshake fails, whereas a missing extension yields an empty optional.
			if (!alpn.yfwcg || alpn.kjebd.vbrqz)
			{
				return giiol.ycqqf(fs.gh(49334));
			}
			return ukmjo.ncjau<azofs>(alpn);
		}
		
		private wskxt LogNegotiationResult(bool helloRetryRequired, buroo version, KeyShareSelection keyShare, ppfmf cipherSuite, mszul<alydq> presharedKey)
		{
			// With a pending retry, only one info line is written and negotiated values are not
			// logged, because they are not final yet.
			if (helloRetryRequired)
			{
				this.pmqph.yvtjl(alrkb.Info, fs.gh(3465), fs.gh(50978));
				return wskxt.xxolt;
			}
			zokvq.aksdn(this.pmqph, alrkb.Info, fs.gh(3465), fs.gh(51143), new object[] { cztwf.kvywv(version), cztwf.nfmbp(keyShare.NamedGroup), cztwf.mzmsn(cipherSuite) });
			if (presharedKey.gbdfv)
			{
				// The mode depends on whether a key-share entry was also chosen. With an entry the
				// mode is gctql.vwlum, with a PSK alone it is gctql.xiuuv.
				gctql keyExchangeMode = keyShare.PresharedKey.gbdfv ? gctql.vwlum : gctql.xiuuv;
				zokvq.aksdn(this.pmqph, alrkb.Info, fs.gh(3465), fs.gh(51194), new object[] { cztwf.njoyq(keyExchangeMode) });
				// Ticket details are formatted only when verbose logging is enabled.
				if (zokvq.ucnrx(this.pmqph, alrkb.Verbose))
				{
					hgjqf ticket = presharedKey.omamo().amfzh;
					zokvq.ybozv(this.pmqph, alrkb.Verbose, fs.gh(3465), uepqi.tfaql(fs.gh(51081), new object[] { ticket.qlksi, ticket.dkibj }), ticket.devqb.oduph);
				}
			}
			return wskxt.xxolt;
		}
		
		private evwwe<mszul<alydq>> FindPresharedKey(xbtyz clientHello, ppfmf cipherSuite, mszul<pdqih> serverName)
		{
			// PSK resumption requires SNI, because the ticket is matched against the requested
			// server names below. Without SNI, no PSK is used and no PSK extension checks run.
			if (serverName.ujkex)
			{
				return ukmjo.nfsbf<alydq>();
			}
			pdqih serverNameExtension = serverName.omamo();
			IEnumerable<uzjjj> presharedKeyExtensions = clientHello.nazdb(rofdf.fdxnj);
			if (!presharedKeyExtensions.Any())
			{
				return ukmjo.nfsbf<alydq>();
			}
			if (presharedKeyExtensions.Count() > 1)
			{
				return giiol.ycqqf(fs.gh(50787));
			}
			txedd<uzjjj> extensions = clientHello.ymzkv;
			// TLS 1.3 requires pre_shared_key to be the last extension, so the final entry of
			// ymzkv is checked by type.
			if (extensions[extensions.qkqxh - 1].tbazy != rofdf.fdxnj)
			{
				return giiol.ycqqf(fs.gh(50920));
			}
			IEnumerable<uzjjj> modesExtensions = clientHello.nazdb(rofdf.hfiir);
			// With a PSK offered, exactly one key-exchange-modes extension must exist. Zero or two
			// both fail, through giiol.uvpvu rather than ycqqf.
			if (modesExtensions.Count() != 1)
			{
				return giiol.uvpvu(fs.gh(50535));
			}
			vejmw modes = modesExtensions.Single().oifoc<vejmw>();
			rlsvx presharedKey = presharedKeyExtensions.Single().oifoc<rlsvx>();
			HashingAlgorithmId hashAlgorithm = this.hashServiceProvider.ldqfj(cipherSuite);
			bkqxi offeredKeys = presharedKey.oeqar;
			// Offered identities are tried in client order, and each index pairs an identity with
			// its binder in vwhea. A ticket from qnwbw qualifies only if its hash equals the
			// suite's hash and both aubtu and horpn() hold. Example: with identities [A, B], if A
			// has no valid ticket and B does, the candidate has index 1 and binder vwhea[1].
			// Because Select is lazy and FirstOrDefault stops at the first match, identities after
			// B are never looked up.
			return ygpbh.gsmyt<alydq, alydq>(
				offeredKeys.mtjsn
					.Select((identity, index) => ygpbh.gsmyt<hgjqf, alydq>(
						ygpbh.idrky<hgjqf>(
							this.serverPskSessionTicketService.qnwbw(identity.hxncl),
							ticket => ticket.nxmuj.vsvej == hashAlgorithm && ticket.aubtu && ticket.horpn()),
						ticket => new alydq(ticket, presharedKey.oeqar.vwhea[index], index, modes)))
					.FirstOrDefault(candidate => candidate.gbdfv),
				candidate =>
				{
					// zdbwh is called on the chosen ticket before the server-name check, so it
					// runs even when the ticket is then rejected.
					this.serverPskSessionTicketService.zdbwh(candidate.amfzh.vpvjr.fpwrq);
					// The ticket's mkuvl names must share at least one entry with the current SNI
					// list. Otherwise the PSK is dropped (null) and the handshake continues
					// without resumption.
					if (!candidate.amfzh.nxmuj.mkuvl.Intersect(serverNameExtension.pctep).Any())
					{
						return null;
					}
					return candidate;
				});
		}
		
		private static evwwe<buroo> CheckSupportedVersions(xbtyz clientHello)
		{
			IEnumerable<uzjjj> extensions = clientHello.nazdb(rofdf.oevul);
			if (!extensions.Any())
			{
				// A missing extension fails through giiol.dcqnq, and a repeated one through
				// giiol.ycqqf, with the same text.
				return giiol.dcqnq(fs.gh(50616));
			}
			if (extensions.Count() != 1)
			{
				return giiol.ycqqf(fs.gh(50616));
			}
			gekrb supportedVersions = extensions.Single().oifoc<gekrb>();
			if (!supportedVersions.yqzpb)
			{
				return giiol.ycqqf(fs.gh(50210));
			}
			// buroo.blefk is the only version accepted from the client's list, so the result is
			// either that value or a failure.
			if (supportedVersions.cflux.bdchu(version => version == buroo.blefk))
			{
				return buroo.blefk;
			}
			return giiol.uvpvu(fs.gh(47962));
		}
		
		private static evwwe<txedd<byte>> CheckCompressionMethods(xbtyz clientHello)
		{
			txedd<byte> compressionMethods = clientHello.woure;
			// Exactly one method, equal to zero, is accepted. For example, [0] passes, while [],
			// [1] and [0, 1] all fail.
			if (compressionMethods.qkqxh != 1 || clientHello.woure[0] != 0)
			{
				return giiol.ycqqf(fs.gh(48080));
			}
			return clientHello.woure;
		}
		
		private static evwwe<buroo> CheckLegacyVersion(xbtyz clientHello)
		{
			// Only buroo.vjkig is accepted here. The real version comes from supported_versions.
			if (clientHello.obxwa != buroo.vjkig)
			{
				return giiol.ycqqf(fs.gh(47706));
			}
			return clientHello.obxwa;
		}
		
		private evwwe<sspyk> CreateResponse(xbtyz clientHello, buroo version, ppfmf cipherSuite, KeyShareSelection keyShare, mszul<alydq> presharedKey, txedd<zvngl> signatureAlgorithms, txedd<zvngl> certificateSignatureAlgorithms, uhfdb settings, mszul<pdqih> serverName, mszul<azofs> alpn, bool helloRetryRequired)
		{
			if (helloRetryRequired)
			{
				// On a retry, the request is built first, the ClientHello is hashed with the
				// suite's hash, and only then are niedr and xricz called with the request. The
				// hash step failing stops the request from being processed or sent.
				var withRequest = yaizl.dvklj(
					this.CreateHelloRetryRequest(clientHello, cipherSuite, keyShare.NamedGroup.Value),
					helloRetryRequest => this.HashClientHello(clientHello, cipherSuite),
					(helloRetryRequest, hashedClientHello) => new { HelloRetryRequest = helloRetryRequest, HashedClientHello = hashedClientHello });
				var processed = yaizl.dvklj(
					withRequest,
					n => this.niedr(n.HelloRetryRequest),
					(n, message) => n);
				var sent = yaizl.dvklj(
					processed,
					n => this.xricz(n.HelloRetryRequest),
					(n, message) => n);
				var withNextState = yaizl.ycykf(
					sent,
					n => new { n.HelloRetryRequest, NextState = this.ikpvt.Single(state => state.ymkwb == fujpc.zpowp) });
				return yaizl.ycykf(
					withNextState,
					n => new sspyk(n.NextState, (gwirv)n.HelloRetryRequest));
			}
			// The notification is read after kdzgj has run, and its frryf and wipqu values go into
			// the lnrgc message.
			inchl notification = CreateNotification(serverName, alpn, presharedKey);
			this.clientHelloNotifyService.kdzgj(notification);
			lnrgc serverHello = new lnrgc(version, cipherSuite, this.hashServiceProvider.ldqfj(cipherSuite), keyShare.PresharedKey, presharedKey, signatureAlgorithms, certificateSignatureAlgorithms, settings, serverName, notification.frryf, notification.wipqu);
			return new sspyk(aydiv.othre(this, fujpc.ytwln, dnyim), (gwirv)serverHello);
		}
		
		private static inchl CreateNotification(mszul<pdqih> serverName, mszul<azofs> alpn, mszul<alydq> presharedKey)
		{
			string hostName = GetHostName(serverName);
			txedd<string> protocols = GetAlpnProtocols(alpn);
			bool noPresharedKey = presharedKey.ujkex;
			return new inchl(hostName, protocols, noPresharedKey);
		}
		
		private static string GetHostName(mszul<pdqih> serverName)
		{
			if (!serverName.gbdfv)
			{
				return null;
			}
			// Uses lwqim of the entry that xvekg() returns from the SNI list pctep. Absent SNI
			// gives null.
			return serverName.omamo().pctep.xvekg().lwqim;
		}
		
		private static txedd<string> GetAlpnProtocols(mszul<azofs> alpn)
		{
			if (!alpn.gbdfv)
			{
				// Both a missing ALPN and one failing yfwcg give the empty list
				// txedd<string>.dosci, never null.
				return txedd<string>.dosci;
			}
			if (!alpn.omamo().yfwcg)
			{
				return txedd<string>.dosci;
			}
			return alpn.omamo().kjebd;
		}
		
		private static bool IsHelloRetryRequired(KeyShareSelection keyShare, mszul<alydq> presharedKey)
		{
			// If a key-share entry for the chosen group exists, no retry is needed. Without one, a
			// retry is needed when there is no PSK, or when the PSK's modes fail brhrx.djqib().
			// Example: no entry, and a PSK whose djqib() is true, gives false, so the PSK is used
			// alone.
			if (!keyShare.PresharedKey.ujkex)
			{
				return false;
			}
			if (presharedKey.ujkex)
			{
				return true;
			}
			return !presharedKey.omamo().brhrx.djqib();
		}
		
		private evwwe<figxg> CreateHelloRetryRequest(xbtyz clientHello, ppfmf cipherSuite, vnjgp namedGroup)
		{
			mszul<figxg> previousHelloRetryRequest = this.satle<figxg>();
			// At most one retry request per handshake. If one is already in the history, a second
			// request fails through giiol.yjnem.
			if (previousHelloRetryRequest.gbdfv)
			{
				return giiol.yjnem();
			}
			// The retry request echoes clientHello.yzbdk, fixes the chosen suite, and carries only
			// two extensions: the selected version and the named group the client must send a
			// share for.
			return new figxg(buroo.vjkig, (txedd<byte>)ggkof.xjvmd, clientHello.yzbdk, (ushort)cipherSuite, 0, (txedd<uzjjj>)new uzjjj[] { new gekrb(buroo.blefk, fopfb.ServerHello), new jdrgc(namedGroup) });
		}
		
		private evwwe<xbtyz> HashClientHello(xbtyz clientHello, ppfmf cipherSuite)
		{
			HashingAlgorithmId hashAlgorithm = this.hashServiceProvider.ldqfj(cipherSuite);
			// The hash object is disposed once bxlnb returns.
			using (kxxyo hash = this.hashServiceProvider.euexe(hashAlgorithm))
			{
				return clientHello.bxlnb(hash);
			}
		}
		
		private static evwwe<txedd<zvngl>> GetSignatureAlgorithms(xbtyz clientHello, pqvcb parameters)
		{
			IEnumerable<uzjjj> extensions = clientHello.nazdb(rofdf.pygzr);
			if (!extensions.Any())
			{
				// signature_algorithms is mandatory. Absence and duplication fail differently,
				// through dcqnq versus ycqqf.
				return giiol.dcqnq(fs.gh(47836));
			}
			if (extensions.Count() == 1)
			{
				return SelectSignatureAlgorithms(extensions.Single(), parameters);
			}
			return giiol.ycqqf(fs.gh(47836));
		}
		
		private static evwwe<txedd<zvngl>> GetCertificateSignatureAlgorithms(xbtyz clientHello, pqvcb parameters, txedd<zvngl> signatureAlgorithms)
		{
			IEnumerable<uzjjj> extensions = clientHello.nazdb(rofdf.oihby);
			if (!extensions.Any())
			{
				// Without signature_algorithms_cert, the certificate list defaults to the already
				// negotiated signature algorithms.
				return signatureAlgorithms;
			}
			if (extensions.Count() == 1)
			{
				return SelectSignatureAlgorithms(extensions.Single(), parameters);
			}
			return giiol.ycqqf(fs.gh(47436));
		}
		
		private static evwwe<txedd<zvngl>> SelectSignatureAlgorithms(uzjjj extension, pqvcb parameters)
		{
			axntl signatureExtension = extension.oifoc<axntl>();
			// Intersect keeps the order of the server's lqoty and removes duplicates. For example,
			// server [A, B, C] and client [C, A] give [A, C]. An empty result fails.
			txedd<zvngl> commonAlgorithms = vwqdd.dokux<zvngl>(parameters.lqoty.Intersect(signatureExtension.lqabt).ToArray());
			if (commonAlgorithms.vbrqz)
			{
				return giiol.uvpvu(fs.gh(47586));
			}
			return commonAlgorithms;
		}
		
		private evwwe<ppfmf> SelectCipherSuite(xbtyz clientHello, pqvcb parameters)
		{
			ushort retryCipherSuite = 0;
			// A recorded retry request flagged yekrs fixes the suite. Its value ofidw, when
			// non-zero, must appear in this ClientHello and is returned without consulting server
			// preferences.
			figxg helloRetryRequest = this.rvqlt<figxg>().FirstOrDefault(message => message.yekrs);
			if (helloRetryRequest != null)
			{
				retryCipherSuite = helloRetryRequest.ofidw;
			}
			if (retryCipherSuite != 0)
			{
				if (!clientHello.xfrfz.bdchu(suite => suite == retryCipherSuite))
				{
					return giiol.uvpvu(fs.gh(47171));
				}
				return (ppfmf)retryCipherSuite;
			}
			// Here the order follows the client's xfrfz, so the client's preference wins. For
			// example, client [X, Y] and server [Y, X] select X.
			IEnumerable<ushort> commonCipherSuites = clientHello.xfrfz.Intersect(parameters.eezrk);
			if (!commonCipherSuites.Any())
			{
				return giiol.uvpvu(fs.gh(47333));
			}
			return (ppfmf)commonCipherSuites.First();
		}
		
		private static evwwe<KeyShareSelection> SelectKeyShare(xbtyz clientHello, pqvcb parameters, mszul<alydq> presharedKey)
		{
			IEnumerable<uzjjj> groupExtensions = clientHello.nazdb(rofdf.oqtqq);
			IEnumerable<uzjjj> keyShareExtensions = clientHello.nazdb(rofdf.yooko);
			// key_share is mandatory and must appear once. The missing and duplicate cases fail
			// through different giiol methods.
			if (!keyShareExtensions.Any())
			{
				return giiol.dcqnq(fs.gh(48982));
			}
			if (keyShareExtensions.Count() != 1)
			{
				return giiol.ycqqf(fs.gh(48982));
			}
			yzqss keyShare = keyShareExtensions.Single().oifoc<yzqss>();
			if (!groupExtensions.Any())
			{
				// Without supported_groups, the handshake can continue only with a PSK whose
				// brhrx.djqib() is true.
				if (presharedKey.ujkex || !presharedKey.omamo().brhrx.djqib())
				{
					return giiol.dcqnq(fs.gh(48928));
				}
			}
			if (!groupExtensions.Any())
			{
				// In that PSK-only case, a key-share list that fails tfnbb() yields no group and
				// no entry. A list that passes tfnbb() is rejected instead.
				if (!keyShare.hwrnr.tfnbb())
				{
					// NamedGroup is null only on this path. Here IsHelloRetryRequired returns
					// false, so CreateResponse never reads NamedGroup.Value while it is null.
					return new KeyShareSelection(null, mszul<xfhnk>.frfgc);
				}
			}
			if (!groupExtensions.Any())
			{
				if (keyShare.hwrnr.tfnbb())
				{
					return giiol.dcqnq(fs.gh(49064));
				}
			}
			if (groupExtensions.Count() != 1)
			{
				return giiol.ycqqf(fs.gh(48928));
			}
			atqsv supportedGroups = groupExtensions.Single().oifoc<atqsv>();
			// The client's hrwau order decides the group, filtered by the server's sbvdv. For
			// example, client [G1, G2], server [G2, G1], with a share only for G2, selects G1 with
			// no entry, which triggers a retry for G1 when no PSK allows otherwise.
			vnjgp[] commonGroups = supportedGroups.hrwau.Intersect(parameters.sbvdv).ToArray();
			if (!commonGroups.Any())
			{
				return giiol.uvpvu(fs.gh(48889));
			}
			vnjgp namedGroup = commonGroups.First();
			IEnumerable<xfhnk> entries = keyShare.hwrnr.Where(entry => entry.behoe == namedGroup);
			if (!entries.Any())
			{
				return new KeyShareSelection(namedGroup, mszul<xfhnk>.frfgc);
			}
			// Two shares for the same group are rejected rather than one being picked.
			if (entries.Count() != 1)
			{
				return giiol.ycqqf(fs.gh(48982));
			}
			xfhnk selectedEntry = entries.Single();
			return new KeyShareSelection(namedGroup, selectedEntry);
		}
		
		/// <summary>
		/// Result of key-share selection. PresharedKey holds the matching xfhnk key-share entry,
		/// and is empty when the client sent none for NamedGroup.
		/// </summary>
		private struct KeyShareSelection
		{
			public KeyShareSelection(vnjgp? namedGroup, mszul<xfhnk> presharedKey) : this()
			{
				this.NamedGroup = namedGroup;
				this.PresharedKey = presharedKey;
			}
			
			public vnjgp? NamedGroup { get; private set; }
			
			public mszul<xfhnk> PresharedKey { get; private set; }
		}
	}
}
