/*
 * Drives the server side of a TLS 1.3 handshake from one state. qjthx chains steps through
 * ufkpb.dnfbb and ufkpb.gfsnx, and each step wraps the previous step's anonymous object so later
 * steps can reach earlier values. The chain builds the hash, early secret and PSK binder check. It
 * then sends ServerHello with an optional key share, computes the handshake secret, and sends
 * EncryptedExtensions, an optional CertificateRequest and the server certificate. Last it derives
 * the master secret and fills tlsConnectionInfo. The fields ufswx and xnuzd carry the hash and the
 * latest secret between methods, so the step order matters.
 */
using bcxzt = Rebex.Unit;
using System;
using System.Collections.Generic;
using System.Linq;

namespace idwzl
{
	internal class yshuk : iisgb
	{
		/// <summary>
		/// Appended to a fixed prefix in ValidatePskBinder when the received and expected binders
		/// differ.
		/// </summary>
		private const string BinderMismatchMessage = "CLient/Server Preshared Key binder value mismatch.";

		private readonly qusux binderEntryService;

		private readonly wifdw certificateService;

		private readonly dqpxd hashServiceProvider;

		/// <summary>
		/// Produces the early, handshake, derived and master secrets used in order by the handshake
		/// chain.
		/// </summary>
		private readonly ftvns keyScheduleService;

		private readonly thhnq privatePublicKeyPairGenerator;

		private readonly ohhia randomBytesGenerator;

		private readonly ifptx serverVerifyFinishedDataService;

		/// <summary>
		/// Receives the negotiated cipher, certificate chains, the huvqg value and the PSK's sbewj
		/// once the handshake steps have run.
		/// </summary>
		private readonly drrxs tlsConnectionInfo;

		/// <summary>
		/// Only the injected services are null-checked here; connection, channel and previousState
		/// go to the base constructor with wdyns.ujgla.
		/// </summary>
		public yshuk(lowme connection, dbzct channel, iisgb previousState, ohhia randomBytesGenerator, thhnq privatePublicKeyPairGenerator, ftvns keyScheduleService, dqpxd hashServiceProvider, wifdw certificateService, ifptx serverVerifyFinishedDataService, qusux binderEntryService, drrxs tlsConnectionInfo) : base(connection, channel, previousState, global::wdyns.ujgla)
		{
			if (randomBytesGenerator == null)
			{
				throw new ArgumentNullException("randomBytesGenerator");
			}
			if (privatePublicKeyPairGenerator == null)
			{
				throw new ArgumentNullException("privatePublicKeyPairGenerator");
			}
			if (keyScheduleService == null)
			{
				throw new ArgumentNullException("keyScheduleService");
			}
			if (hashServiceProvider == null)
			{
				throw new ArgumentNullException("hashServiceProvider");
			}
			if (certificateService == null)
			{
				throw new ArgumentNullException("certificateService");
			}
			if (serverVerifyFinishedDataService == null)
			{
				throw new ArgumentNullException("serverVerifyFinishedDataService");
			}
			if (binderEntryService == null)
			{
				throw new ArgumentNullException("binderEntryService");
			}
			if (tlsConnectionInfo == null)
			{
				throw new ArgumentNullException("tlsConnectionInfo");
			}
			this.randomBytesGenerator = randomBytesGenerator;
			this.privatePublicKeyPairGenerator = privatePublicKeyPairGenerator;
			this.keyScheduleService = keyScheduleService;
			this.hashServiceProvider = hashServiceProvider;
			this.certificateService = certificateService;
			this.serverVerifyFinishedDataService = serverVerifyFinishedDataService;
			this.binderEntryService = binderEntryService;
			this.tlsConnectionInfo = tlsConnectionInfo;
		}

		/// <summary>
		/// Each gfsnx step takes the prior wrapper, runs one method and nests the result, so deep
		/// member paths like s.withCipher...transcript reach values from early steps.
		/// </summary>
		protected override pkmnu<cahte> qjthx(kojtm context)
		{
			// One transcript list is created here and passed by reference to every send method,
			// which appends entries to it.
			var transcriptStep = ufkpb.dnfbb(this.pfbtp(context), clientHello => new { clientHello, transcript = new List<bdvub>() });
			// The hash comes from context.hwfsc, the same id later given to the binder
			// computation.
			var hashStep = ufkpb.gfsnx(transcriptStep, s => this.CreateHashAlgorithm(context.hwfsc), (s, hash) => new { withTranscript = s, hash });
			var earlySecretStep = ufkpb.gfsnx(hashStep, s => this.ComputeEarlySecret(context, s.hash), (s, earlySecret) => new { withHash = s, earlySecret });
			// Runs before any server message is built, so a binder mismatch is found before
			// ServerHello is sent.
			var binderStep = ufkpb.gfsnx(earlySecretStep, s => this.ValidatePskBinder(context, s.earlySecret), (s, binderChecked) => new { withEarlySecret = s, binderChecked });
			var extensionsStep = ufkpb.dnfbb(binderStep, s => new { withBinder = s, extensions = urmsg.ruvmn() });
			var keyShareStep = ufkpb.gfsnx(extensionsStep, s => this.CreateServerKeyShare(context), (s, keyShare) => new { withExtensions = s, keyShare });
			// The extension collection from the previous step is filled by SendServerHello and
			// becomes the ServerHello's extension set.
			var serverHelloStep = ufkpb.gfsnx(keyShareStep, s => this.SendServerHello(context, s.withExtensions.extensions, s.keyShare, s.withExtensions.withBinder.withEarlySecret.withHash.withTranscript.transcript), (s, serverHello) => new { withKeyShare = s, serverHello });
			// Needs ufswx from step 76; ComputeHandshakeSecret also disposes the early secret, so
			// no later step may use it.
			var handshakeSecretStep = ufkpb.gfsnx(serverHelloStep, s => this.ComputeHandshakeSecret(context, s.withKeyShare.keyShare, s.withKeyShare.withExtensions.withBinder.withEarlySecret.earlySecret), (s, handshakeSecret) => new { withServerHello = s, handshakeSecret });
			var encryptedExtensionsStep = ufkpb.gfsnx(handshakeSecretStep, s => this.SendEncryptedExtensions(context, s.withServerHello.withKeyShare.withExtensions.withBinder.withEarlySecret.withHash.withTranscript.transcript, s.handshakeSecret), (s, encryptedExtensionsSent) => new { withHandshakeSecret = s, encryptedExtensionsSent });
			var certificateRequestStep = ufkpb.gfsnx(encryptedExtensionsStep, s => this.SendCertificateRequest(context, s.withHandshakeSecret.withServerHello.withKeyShare.withExtensions.withBinder.withEarlySecret.withHash.withTranscript.transcript, s.withHandshakeSecret.handshakeSecret), (s, certificateRequestSent) => new { withEncryptedExtensions = s, certificateRequestSent });
			var serverChainStep = ufkpb.gfsnx(certificateRequestStep, s => this.SendServerCertificate(context, s.withEncryptedExtensions.withHandshakeSecret.withServerHello.withKeyShare.withExtensions.withBinder.withEarlySecret.withHash.withTranscript.transcript, s.withEncryptedExtensions.withHandshakeSecret.handshakeSecret, s.withEncryptedExtensions.withHandshakeSecret.withServerHello.withKeyShare.withExtensions.withBinder.withEarlySecret.withHash.hash), (s, serverChain) => new { withCertificateRequest = s, serverChain });
			// Passes the transcript, handshake secret, hash and
			// serverVerifyFinishedDataService.nvpke to baaqa.yqzmd after the certificate step.
			var authenticationStep = ufkpb.gfsnx(serverChainStep, s => baaqa.yqzmd(s.withCertificateRequest.withEncryptedExtensions.withHandshakeSecret.withServerHello.withKeyShare.withExtensions.withBinder.withEarlySecret.withHash.withTranscript.transcript, false, new Func<npcyc, oindw, Rebex.Security.Cryptography.HashingAlgorithmId, supgy<byte>>(this.serverVerifyFinishedDataService.nvpke), s.withCertificateRequest.withEncryptedExtensions.withHandshakeSecret.handshakeSecret, false, s.withCertificateRequest.withEncryptedExtensions.withHandshakeSecret.withServerHello.withKeyShare.withExtensions.withBinder.withEarlySecret.withHash.hash, this), (s, authenticationSent) => new { withServerChain = s, authenticationSent });
			var connectionInfoStep = ufkpb.gfsnx(authenticationStep, s => this.UpdateServerCertificateInfo(s.withServerChain.serverChain), (s, connectionInfoSet) => new { withAuthentication = s, connectionInfoSet });
			// DeriveSecret reads xnuzd, which at this point still holds the handshake secret
			// stored by ComputeHandshakeSecret.
			var derivedSecretStep = ufkpb.gfsnx(connectionInfoStep, s => this.DeriveSecret(), (s, derivedSecret) => new { withConnectionInfo = s, derivedSecret });
			var masterSecretStep = ufkpb.gfsnx(derivedSecretStep, s => this.DeriveMasterSecret(s.withConnectionInfo.withAuthentication.withServerChain.withCertificateRequest.withEncryptedExtensions.withHandshakeSecret.handshakeSecret, s.derivedSecret), (s, masterSecret) => new { withDerivedSecret = s, masterSecret });
			var cipherStep = ufkpb.gfsnx(masterSecretStep, s => this.UpdateConnectionInfo(context, s.withDerivedSecret.withConnectionInfo.withAuthentication.withServerChain.serverChain), (s, cipherSet) => new { withMasterSecret = s, cipherSet });
			var nextStateStep = ufkpb.dnfbb(cipherStep, s => new { withCipher = s, nextState = qccoh.hiocc(this, global::wdyns.xtvpg, yeuwb) });
			// ToArray gives the result its own array of the transcript entries, alongside the next
			// state built from wdyns.xtvpg.
			return ufkpb.dnfbb(nextStateStep, s => new cahte(s.nextState, s.withCipher.withMasterSecret.withDerivedSecret.withConnectionInfo.withAuthentication.withServerChain.withCertificateRequest.withEncryptedExtensions.withHandshakeSecret.withServerHello.withKeyShare.withExtensions.withBinder.withEarlySecret.withHash.withTranscript.transcript.ToArray()));
		}

		private pkmnu<kfstl<hxmyc>> CreateServerKeyShare(kojtm context)
		{
			// IsKeyShareRequired is false only in the PSK case where imtjt.qivqs() fails or tvtdq
			// is empty; an empty key share then leaves ServerHello without a key share extension.
			if (!yshuk.IsKeyShareRequired(context))
			{
				return gfueo.mfrbu<hxmyc>();
			}
			// The pair is generated for the negotiated group context.oykyd and stored in the
			// context through qxsgb before use.
			hxmyc keyShare = this.privatePublicKeyPairGenerator.onwva(bhxnk.xpfjl, context.oykyd);
			context.qxsgb(keyShare);
			// nsbgp combines the new pair with the kcftf of context.tvtdq, which must hold a value
			// here; IsKeyShareRequired checks this in the PSK case.
			hxmyc agreedKeyShare = keyShare.nsbgp(context.tvtdq.mfxef().kcftf, bhxnk.xpfjl);
			return gfueo.rlyzl<hxmyc>(agreedKeyShare);
		}

		private pkmnu<bcxzt> UpdateServerCertificateInfo(kfstl<Rebex.Security.Certificates.CertificateChain> serverChain)
		{
			// An empty chain, as in the PSK case, leaves vhiqp and rnxci untouched.
			if (serverChain.cwbhq)
			{
				return bcxzt.Value;
			}
			Rebex.Security.Certificates.CertificateChain certificateChain = serverChain.mfxef();
			this.vhiqp = certificateChain.zntro();
			drrxs connectionInfo = this.tlsConnectionInfo;
			// Keeps tiacd from any existing rnxci so replacing the record does not lose it.
			kfstl<Rebex.Security.Certificates.CertificateChain> previousChain = wqplh.vfmta<Rebex.Security.Certificates.CertificateChain>(wqplh.kmqnm<moihu, kfstl<Rebex.Security.Certificates.CertificateChain>>(this.tlsConnectionInfo.rnxci, (moihu info) => info.tiacd));
			connectionInfo.rnxci = new moihu(previousChain, wqplh.kmqnm<Rebex.Security.Certificates.CertificateChain, Rebex.Security.Certificates.CertificateChain>(this.vhiqp, (Rebex.Security.Certificates.CertificateChain chain) => chain.zntro()));
			return bcxzt.Value;
		}

		private pkmnu<bcxzt> UpdateConnectionInfo(kojtm context, kfstl<Rebex.Security.Certificates.CertificateChain> serverChain)
		{
			this.tlsConnectionInfo.hbfhu = context.huvqg;
			// The leaf key algorithm is passed only when a chain with a leaf is present, so a PSK
			// handshake gives null to bjusw.lctbq.
			Rebex.Net.TlsCipher tlsCipher = global::bjusw.lctbq(context.vlsgk, context.oykyd, context.kmtml, (serverChain.znyfr && serverChain.mfxef().LeafCertificate != null) ? new Rebex.Security.Certificates.KeyAlgorithm?(serverChain.mfxef().LeafCertificate.KeyAlgorithm) : null);
			this.tlsConnectionInfo.cvcop = tlsCipher;
			if (context.xvbyt)
			{
				cydet preSharedKey = context.jzcsp.mfxef();
				this.tlsConnectionInfo.ozdye = preSharedKey.sbewj;
			}
			return bcxzt.Value;
		}

		private pkmnu<rhoes> DeriveMasterSecret(rhoes handshakeSecret, rhoes derivedSecret)
		{
			rhoes masterSecret = this.keyScheduleService.kvhnf(handshakeSecret, derivedSecret);
			// Overwrites xnuzd, which held the handshake secret until now.
			this.xnuzd = masterSecret;
			return masterSecret;
		}

		private pkmnu<List<bdvub>> SendCertificateRequest(kojtm context, List<bdvub> transcript, rhoes handshakeSecret)
		{
			// When context.wggdd() is false nothing is sent and the transcript is returned
			// unchanged.
			if (!context.wggdd())
			{
				return transcript;
			}
			urmsg extensions = urmsg.ruvmn();
			zszws requestSettings = context.cehat.xmovl;
			supgy<gxwsi> signatureAlgorithms = requestSettings.utbdd;
			thfex signatureAlgorithmsExtension = new thfex(hknxx.SignatureAlgorithms, signatureAlgorithms, hbord.CertificateRequest);
			extensions.dbijl(signatureAlgorithmsExtension);
			supgy<Rebex.Security.Certificates.DistinguishedName> authorities = this.certificateService.ijblz(requestSettings.dnwur);
			// The authorities extension is added only when ijblz returns entries (ffiau false).
			if (!authorities.ffiau)
			{
				slgvf authoritiesExtension = new slgvf(authorities, hbord.CertificateRequest);
				extensions.dbijl(authoritiesExtension);
			}
			// Built with supgy<byte>.jyiin as the first value and the extension list; recorded
			// under the handshake secret like EncryptedExtensions.
			uwdws certificateRequest = new uwdws(supgy<byte>.jyiin, extensions);
			transcript.Add(new bdvub(certificateRequest, handshakeSecret, false, false));
			// The message goes to ljqca, then pfbtp runs on the same message, and the transcript
			// is the result once both are done.
			return ufkpb.gfsnx<yrfrw, yrfrw, List<bdvub>>(this.ljqca(certificateRequest), (yrfrw sent) => this.pfbtp(certificateRequest), (yrfrw sent, yrfrw next) => transcript);
		}

		private pkmnu<List<bdvub>> SendEncryptedExtensions(kojtm context, List<bdvub> transcript, rhoes handshakeSecret)
		{
			// With null or empty huvqg the shared urmsg.lfryk is used; otherwise a one-entry list
			// holding huvqg in a tfhlq extension.
			bfdpy extensions = string.IsNullOrEmpty(context.huvqg) ? urmsg.lfryk : yshuk.CreateExtensionList(new tfhlq(context.huvqg, hbord.EncryptedExtensions));
			vjncd encryptedExtensions = new vjncd(extensions);
			transcript.Add(new bdvub(encryptedExtensions, handshakeSecret, false, false));
			return ufkpb.gfsnx<yrfrw, yrfrw, List<bdvub>>(this.ljqca(encryptedExtensions), (yrfrw sent) => this.pfbtp(encryptedExtensions), (yrfrw sent, yrfrw next) => transcript);
		}

		private static bfdpy CreateExtensionList(tfhlq extension)
		{
			urmsg urmsg = urmsg.ruvmn();
			urmsg.dbijl(extension);
			return urmsg;
		}

		private pkmnu<kfstl<Rebex.Security.Certificates.CertificateChain>> SendServerCertificate(kojtm context, List<bdvub> transcript, rhoes handshakeSecret, ekrht hash)
		{
			// With xvbyt set, the PSK authenticates the server, so no certificate is sent and an
			// empty chain flows on to UpdateServerCertificateInfo.
			if (context.xvbyt)
			{
				return gfueo.mfrbu<Rebex.Security.Certificates.CertificateChain>();
			}
			return baaqa.lleqf(kfstl<uwdws>.oacfq, context.fshzx, handshakeSecret, false, transcript, this.certificateService, hash, this, context.fnowf, context.ahywp, this.jqvgn);
		}

		private pkmnu<ekrht> CreateHashAlgorithm(Rebex.Security.Cryptography.HashingAlgorithmId algorithm)
		{
			ekrht ekrht = this.hashServiceProvider.ldkay(algorithm);
			// Stored in ufswx because ComputeHandshakeSecret and DeriveSecret read the hash from
			// this field, not from the chain.
			this.ufswx = gfueo.rlyzl<ekrht>(ekrht);
			return ufkpb.sczge<ekrht>(ekrht);
		}

		private pkmnu<rhoes> ComputeEarlySecret(kojtm context, ekrht hash)
		{
			// Uses the PSK's sbewj.rwieq.flonj when jzcsp has a value, or else a value made by
			// yjwjg.fouts from hash.ymwuv, so both paths reach the same key schedule call.
			ypvxd preSharedKey = context.jzcsp.vgzup<ypvxd>((cydet psk) => new ypvxd(psk.sbewj.rwieq.flonj), () => new ypvxd(yjwjg.fouts(hash.ymwuv)));
			rhoes earlySecret = this.keyScheduleService.rfeez(this.dqvqn, preSharedKey, hash, context.cehat.xmovl.vlowk());
			return earlySecret;
		}

		private pkmnu<bcxzt> ValidatePskBinder(kojtm context, rhoes earlySecret)
		{
			if (!context.xvbyt)
			{
				return bcxzt.Value;
			}
			supgy<byte> transcript = this.GetBinderTranscript(context);
			// The expected binder is derived from the early secret, the binder transcript and the
			// context.hwfsc hash id.
			cryqe expectedBinder = this.binderEntryService.sxgzf((npcyc)earlySecret.snnwf.tppfj, transcript, context.hwfsc);
			cryqe receivedBinder = context.jzcsp.mfxef().atsxf;
			// Lengths are compared first, so qhuzd.yvheo compares gecka bytes only when both
			// binders are the same length; a 32-byte binder against a 48-byte one fails without a
			// byte check.
			if (receivedBinder.ydwmd.gecka != expectedBinder.ydwmd.gecka || !global::qhuzd.yvheo(expectedBinder.ydwmd.xysmw(), 0, receivedBinder.ydwmd.xysmw(), 0, expectedBinder.ydwmd.gecka))
			{
				return ohuvg.ygjql("ServerNegotiatedState/checkSupportedVersionExtension - tryValidatePskBinder" + BinderMismatchMessage);
			}
			return bcxzt.Value;
		}

		private supgy<byte> GetBinderTranscript(kojtm context)
		{
			// nttii must hold a value here; mfxef is called without a check.
			gfoqx clientHello = this.nttii.mfxef();
			supgy<byte> truncatedClientHello = clientHello.xrkqo;
			// Concatenates all messages from mkfyc in order, starting from supgy<byte>.jyiin.
			supgy<byte> result = Enumerable.Aggregate<yrfrw, supgy<byte>>(this.mkfyc(), supgy<byte>.jyiin, delegate(supgy<byte> data, yrfrw message)
			{
				// For PSK binders the ClientHello is hashed only up to the binders, so that
				// message contributes its truncated bytes. Every other message contributes
				// its own ihcbd.
				if (message.pdjqu.ljdnk == hbord.biuym && message.Equals((object)clientHello))
				{
					return pncid.wihis<byte>(data, truncatedClientHello);
				}
				return pncid.wihis<byte>(data, message.ihcbd);
			});
			return result;
		}

		private pkmnu<rhoes> ComputeHandshakeSecret(kojtm context, kfstl<hxmyc> keyShare, rhoes earlySecret)
		{
			pkmnu<rhoes> result;
			try
			{
				nxfcx group = context.oykyd;
				if (keyShare.cwbhq)
				{
					var pskKeyExchangeMode = context.jzcsp.mfxef().imtjt;
				}
				// Uses the hash stored by CreateHashAlgorithm; an empty keyShare from
				// CreateServerKeyShare is passed as is for the PSK-only mode.
				rhoes handshakeSecret = this.keyScheduleService.mcomc(earlySecret, this.ufswx.mfxef(), keyShare, new nxfcx?(group), context.kmtml);
				this.xnuzd = handshakeSecret;
				result = handshakeSecret;
			}
			finally
			{
				// The finally block disposes the early secret's nbdbz even if the key schedule
				// throws, so the early secret is unusable after this call.
				earlySecret.nbdbz().Dispose();
			}
			return result;
		}

		private pkmnu<mhvlq> SendServerHello(kojtm context, urmsg extensions, kfstl<hxmyc> keyShare, List<bdvub> transcript)
		{
			// ServerHello random is 32 bytes as TLS requires; the real version goes in the
			// supported_versions extension.
			supgy<byte> random = this.randomBytesGenerator.nhfeq(32);
			gfoqx clientHello = this.nttii.mfxef();
			gskha supportedVersionsExtension = new gskha(vgdns.Tls13, hbord.ServerHello);
			extensions.dbijl(supportedVersionsExtension);
			if (keyShare.znyfr)
			{
				hxmyc serverKeyShare = keyShare.mfxef();
				hxmyc clientKeyShare = context.wvfna(serverKeyShare.etekf);
				// The entry uses the client's group etekf, and sftvx gives the data for that
				// client share.
				xovbu keyShareEntry = new xovbu(clientKeyShare.etekf, serverKeyShare.sftvx(clientKeyShare));
				anplb keyShareExtension = new anplb(keyShareEntry, hbord.ServerHello);
				extensions.dbijl(keyShareExtension);
			}
			if (context.xvbyt)
			{
				cydet preSharedKey = context.jzcsp.mfxef();
				int identity = preSharedKey.hoxms;
				yyvzr preSharedKeyExtension = new yyvzr((ushort)identity, hbord.ServerHello);
				// Added with Add keyed by ibnxd, unlike the other extensions, which use dbijl; the
				// identity index is cast to ushort for the extension.
				extensions.Add(preSharedKeyExtension.ibnxd, preSharedKeyExtension);
				this.lguwp = preSharedKey.sbewj;
			}
			// The legacy version field is Tls12 as TLS 1.3 requires, with clientHello.beuie echoed
			// back, cipher suite context.kmtml and compression 0.
			mhvlq serverHello = new mhvlq(vgdns.Tls12, random, clientHello.beuie, (ushort)context.kmtml, 0, extensions);
			// Recorded without a secret (oacfq), unlike the later messages, which are added with
			// the handshake secret.
			transcript.Add(new bdvub(serverHello, kfstl<rhoes>.oacfq, false, false));
			return ufkpb.gfsnx<yrfrw, yrfrw, mhvlq>(this.ljqca(serverHello), (yrfrw sent) => this.pfbtp(serverHello), (yrfrw sent, yrfrw next) => serverHello);
		}

		private static bool IsKeyShareRequired(kojtm context)
		{
			// Without xvbyt a key share is always needed; with it, only when imtjt.qivqs() holds
			// and the client offered tvtdq.
			return !context.xvbyt || (context.jzcsp.mfxef().imtjt.qivqs() && context.tvtdq.znyfr);
		}

		private pkmnu<rhoes> DeriveSecret()
		{
			// Combines xnuzd and ufswx; if either is empty the result is empty and becomes the
			// ohuvg.diooh failure below.
			kfstl<rhoes> derivedSecret = wqplh.vpetm<rhoes, ekrht, rhoes>(this.xnuzd, (rhoes secret) => this.ufswx, (rhoes secret, ekrht hash) => this.keyScheduleService.fobps(secret, hash));
			return derivedSecret.vgzup<pkmnu<rhoes>>((rhoes secret) => ufkpb.sczge<rhoes>(secret), () => ohuvg.diooh(kfstl<Exception>.oacfq));
		}
	}
}
