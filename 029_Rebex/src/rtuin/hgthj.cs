/*
 * Handshake state, with id ehyqq, that builds the client hello. gpolh reads through xozyq and
 * builds the hello from settings: random bytes, key shares, extensions and optional PSK binders.
 * It passes the hello pair to iclna, reads once more through xozyq, and then moves to a state with
 * id pqqwh. CreateClientHello stores settings in lyftp and registers key pairs on the context, so
 * later states can reach both.
 */
using System;
using System.Linq;

namespace rtuin
{
	internal class hgthj : wvlcx
	{
		private readonly wfwmr pskBinderService;
		private readonly hznym keyPairGenerator;
		private readonly wigdn randomBytesGenerator;
		private readonly hlopi pskTicketService;
		private static gwgvz<ujudq<yhzil<nxakq<zdkxz<zldxg, yyfoq>, zldxg>, zldxg>, oxnqr>, gpzho> toStateResult;

		/// <summary>
		/// Passes no previous state to its base, unlike the other states, together with the biami
		/// value of sdrnp&lt;bfjvv&gt;. Only the four service arguments are null-checked here.
		/// </summary>
		public hgthj(txvxu handshakeConnectionStateFactory, mwmrq handshakeSerializer, int tlsConnectionId, wigdn randomBytesGenerator, hznym keyPairGenerator, hlopi pskTicketService, wfwmr pskBinderService)
			: base(handshakeConnectionStateFactory, handshakeSerializer, ecmyq.vrsvk, emvfm.ehyqq, tlsConnectionId, sdrnp<bfjvv>.biami)
		{
			if (!(randomBytesGenerator != null)) {
				throw new ArgumentNullException("randomBytesGenerator");
			}
			if (!(keyPairGenerator != null)) {
				throw new ArgumentNullException("keyPairGenerator");
			}
			if (!(pskTicketService != null)) {
				throw new ArgumentNullException("pskTicketService");
			}
			if (!(pskBinderService != null)) {
				throw new ArgumentNullException("pskBinderService");
			}
			this.randomBytesGenerator = randomBytesGenerator;
			this.keyPairGenerator = keyPairGenerator;
			this.pskTicketService = pskTicketService;
			this.pskBinderService = pskBinderService;
		}

		/// <summary>
		/// Overwrites the inherited wwwce with p0, with no range check.
		/// </summary>
		public void lwtmk(int p0)
		{
			wwwce = p0;
		}

		/// <summary>
		/// CreateClientHello ignores the value passed to it. HandleHello and ReadNextMessage both
		/// work from the pcdfj member of the first pair.
		/// </summary>
		protected override slddj<gpzho> gpolh(hwuox context)
		{
			return yzfbq.gcdwx<ujudq<yhzil<nxakq<zdkxz<zldxg, yyfoq>, zldxg>, zldxg>, oxnqr>, gpzho>(
				yzfbq.gcdwx<yhzil<nxakq<zdkxz<zldxg, yyfoq>, zldxg>, zldxg>, ujudq<yhzil<nxakq<zdkxz<zldxg, yyfoq>, zldxg>, zldxg>, oxnqr>>(
					yzfbq.lnzvh<nxakq<zdkxz<zldxg, yyfoq>, zldxg>, zldxg, yhzil<nxakq<zdkxz<zldxg, yyfoq>, zldxg>, zldxg>>(
						yzfbq.lnzvh<zdkxz<zldxg, yyfoq>, zldxg, nxakq<zdkxz<zldxg, yyfoq>, zldxg>>(
							yzfbq.lnzvh<zldxg, yyfoq, zdkxz<zldxg, yyfoq>>(
								xozyq(context),
								new gwgvz<zldxg, slddj<yyfoq>>(ignored => CreateClientHello(context)),
								(zldxg first, yyfoq second) => new zdkxz<zldxg, yyfoq>(first, second)),
							new gwgvz<zdkxz<zldxg, yyfoq>, slddj<zldxg>>(HandleHello),
							(zdkxz<zldxg, yyfoq> first, zldxg second) => new nxakq<zdkxz<zldxg, yyfoq>, zldxg>(first, second)),
						new gwgvz<nxakq<zdkxz<zldxg, yyfoq>, zldxg>, slddj<zldxg>>(ReadNextMessage),
						(nxakq<zdkxz<zldxg, yyfoq>, zldxg> first, zldxg second) => new yhzil<nxakq<zdkxz<zldxg, yyfoq>, zldxg>, zldxg>(first, second)),
					new gwgvz<yhzil<nxakq<zdkxz<zldxg, yyfoq>, zldxg>, zldxg>, ujudq<yhzil<nxakq<zdkxz<zldxg, yyfoq>, zldxg>, zldxg>, oxnqr>>(AttachNextState)),
				toStateResult ?? (toStateResult = new gwgvz<ujudq<yhzil<nxakq<zdkxz<zldxg, yyfoq>, zldxg>, zldxg>, oxnqr>, gpzho>(ToStateResult)));
		}

		private slddj<yyfoq> CreateClientHello(hwuox context)
		{
			ltdut settings = context.pttet;
			// Settings are stored on the inherited lyftp before anything else is built.
			lyftp = settings;
			// Client random and session id are each 32 fresh bytes from the injected generator.
			rmsom<byte> clientRandom = randomBytesGenerator.qrwdk(32);
			rmsom<byte> sessionId = randomBytesGenerator.qrwdk(32);
			mogai[] keyShares = null;
			// When ikbfe is off, keyShares stays null, and that null is what goes into the pstiw
			// extension below.
			if (settings.ikbfe) {
				keyShares = new mogai[settings.fyhqr.zytku];
				vdgrj.tsbwv((Rebex.LogLevel)20, "TLS", "Generating key shares.");
				for (int i = 0; i < settings.fyhqr.uehrf; i++) {
					// Each pair is registered with context through rkdst, so the context holds
					// every pair whose prduf and njkud enter the hello.
					pqodl keyPair = keyPairGenerator.xoxqe(settings.fyhqr[i]);
					context.rkdst(keyPair);
					keyShares[i] = new mogai(keyPair.prduf, keyPair.njkud);
				}
				if (keyShares.Length == 0) {
					vdgrj.tsbwv((Rebex.LogLevel)20, "TLS", "No key shares generated.");
				} else if (vdgrj.Level <= (Rebex.LogLevel)20) {
					ghkvo.sdlfk(vdgrj, (Rebex.LogLevel)20, "TLS", () => hhbsn.ojryw("Key shares generated ({0}).", string.Join(", ", keyShares.Select(share => fjlvs.xnqpx(share.zguax)).ToArray())));
				}
			}
			// Fixed extensions come first, in this order, and the optional ones follow. The PSK
			// extension, when included, is appended after all others.
			triga extensions = triga.gwsfx();
			extensions.vthgb(new likqj(settings.pkevy, (bnnkq)1));
			extensions.vthgb(new xtwad(GetSupportedVersions(settings), (bnnkq)1));
			extensions.vthgb(new ltrfb(settings.fyhqr, (bnnkq)1));
			extensions.vthgb(new rribb((nsjtp)13, settings.agecm, (bnnkq)1));
			extensions.vthgb(new pstiw(keyShares, (bnnkq)1));
			if (!settings.nskih) {
				if (settings.uxdzo.wambd) {
					extensions.vthgb(new kggaw(settings.uxdzo, (bnnkq)1));
				}
			}
			if (settings.vfago) {
				extensions.vthgb(new xsyxc(null, (bnnkq)1));
			}
			if (settings.cgczr) {
				extensions.vthgb(jogcq.gstel);
			}
			bool alkxh = settings.owjcv.alkxh;
			Rebex.Net.TlsParameters tlsParameters = null;
			// With alkxh set, the owjcv parameters can add extensions now through sgolo and
			// replace the finished hello through rntyv below.
			if (alkxh) {
				tlsParameters = settings.owjcv.zrtmu();
				pgivl.sgolo(tlsParameters, extensions);
			}
			vsgro<lpkuy> pskOptions = settings.goxbp;
			bool includePsk;
			// For example, a single option (tbobb) whose rdtvt is true includes PSK. If that flag
			// is false, the list case (ewbei) is checked with qxjmq over pjgxa; otherwise PSK is
			// left out.
			if (pskOptions.tbobb && pskOptions.qbvqd.rdtvt) {
				includePsk = true;
			} else if (pskOptions.ewbei) {
				includePsk = pskOptions.pjgxa.qxjmq(item => item.rdtvt);
			} else {
				includePsk = false;
			}
			sdrnp<fsovz> pskExtension = sdrnp<fsovz>.biami;
			// pskExtension keeps biami unless PSK is included, and AddPskBinders reads its
			// identities back through zrtmu.
			if (includePsk) {
				fsovz extension = gameu.ygsrn(pskOptions);
				extensions.vthgb(extension);
				pskExtension = extension;
			}
			yyfoq clientHello = new yyfoq((llrik)771, clientRandom, sessionId, context.ewfxn, yyfoq.ngafh, extensions, pskExtension);
			yyfoq hello = ((!alkxh) ? clientHello : pgivl.rntyv(clientHello, tlsParameters));
			// Binders are added only when the hello's vjqrd flag is set; otherwise the hello is
			// returned as it is.
			slddj<yyfoq> result = ((!hello.vjqrd) ? hello : AddPskBinders(hello, settings, pskExtension, pskOptions));
			// The original clientHello survives only when the result holds that very object. A set
			// cuzqk, or a replacement from rntyv or AddPskBinders, leads to its disposal.
			if (result.cuzqk || !object.ReferenceEquals(result.fbvlt, clientHello)) {
				clientHello.Dispose();
			}
			return result;
		}

		private slddj<yyfoq> AddPskBinders(yyfoq hello, ltdut settings, sdrnp<fsovz> pskExtension, vsgro<lpkuy> pskOptions)
		{
			// oqlwy is set before gameu.abitp receives the hello, so binder computation sees it.
			hello.oqlwy = kfscr.qdnpr(hello);
			vsgro<rizwl> identities = pskExtension.zrtmu().xqbcf.njvwk;
			slddj<gnwwt> binderResult = gameu.abitp(hello, settings, pskOptions, identities, pskTicketService, pskBinderService);
			// On hobzr, the ticket result goes to jjuan: the qbvqd value through vggpp, or else
			// vxxko through ifiax. The binder-carrying hello utcjs is returned. Otherwise ntwse
			// from the failed result is returned.
			if (binderResult.hobzr) {
				gnwwt binders = binderResult.fbvlt;
				vsgro<vbbup> tickets = binders.rgmwt;
				if (tickets.tbobb) {
					jjuan.vggpp(tickets.qbvqd);
				} else {
					jjuan.ifiax(tickets.vxxko);
				}
				return binders.utcjs;
			}
			return binderResult.ntwse;
		}

		private static vsgro<llrik> GetSupportedVersions(ltdut settings)
		{
			// Returns settings.pasqy unchanged.
			vsgro<llrik> pasqy = settings.pasqy;
			return pasqy;
		}

		private slddj<zldxg> HandleHello(zdkxz<zldxg, yyfoq> pair)
		{
			// iclna gets the pcdfj member of the pair built from xozyq and the hello.
			return iclna(pair.pcdfj);
		}

		private slddj<zldxg> ReadNextMessage(nxakq<zdkxz<zldxg, yyfoq>, zldxg> pair)
		{
			return xozyq(pair.qiejq.pcdfj);
		}

		private ujudq<yhzil<nxakq<zdkxz<zldxg, yyfoq>, zldxg>, zldxg>, oxnqr> AttachNextState(yhzil<nxakq<zdkxz<zldxg, yyfoq>, zldxg>, zldxg> messages)
		{
			// The following state has id pqqwh.
			return new ujudq<yhzil<nxakq<zdkxz<zldxg, yyfoq>, zldxg>, zldxg>, oxnqr>(messages, isjja.cjrqv(this, emvfm.pqqwh, etnaq));
		}

		private static gpzho ToStateResult(ujudq<yhzil<nxakq<zdkxz<zldxg, yyfoq>, zldxg>, zldxg>, oxnqr> transition)
		{
			// Unlike the other states, the result carries a second value, ilcjc.jzrmp.rmcfh,
			// alongside qgavu.
			return new gpzho(transition.qgavu, transition.ilcjc.jzrmp.rmcfh);
		}
	}
}
