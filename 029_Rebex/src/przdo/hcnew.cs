/*
 * Runs the server side of a TLS 1.3 handshake as one composed pipeline. It reads the incoming
 * message, creates a transcript hash, derives the early secret and checks any pre-shared-key
 * binder. It then queues ServerHello, EncryptedExtensions, an optional CertificateRequest, the
 * Certificate and the message built by zzxxe.rwtqd into one shared List<brsti>. Secrets then
 * advance from early to handshake to traffic to application, each kept in inherited fields (tlmcf,
 * kehoy) that later steps read. The session is updated last, and the result carries the queued
 * messages as an array.
 */
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
namespace przdo
{
	/// <summary>
	/// Handshake stage registered with state zmjuz.allhb through the base constructor; every
	/// collaborator is injected.
	/// </summary>
	internal class hcnew : fgnsf
	{
		private const string BinderMismatchMessage = "CLient/Server Preshared Key binder value mismatch.";
		private readonly nedlx binderCalculator;
		private readonly vuqbe certificateProvider;
		private readonly ukomi transcriptFactory;
		private readonly xptjq keySchedule;
		private readonly rvkqt keyShareGenerator;
		private readonly twwdw randomGenerator;
		private readonly chklg signer;
		/// <summary>
		/// Shared session object; this stage writes the client certificate chain, context.dgldd,
		/// negotiated parameters and the PSK's zwfhp into it.
		/// </summary>
		private readonly pfjpa session;
		public hcnew(szwyn p0, vykiv p1, fgnsf p2, twwdw p3, rvkqt p4, xptjq p5, ukomi p6, vuqbe p7, chklg p8, nedlx p9, pfjpa p10)
			: base(p0, p1, p2, zmjuz.allhb)
		{
			// Each dependency is rejected up front with ArgumentNullException, so the handshake
			// steps below use these fields without null checks.
			if (p3 == null)
			{
				throw new System.ArgumentNullException(global::gp.he(58530));
			}
			if (p4 == null)
			{
				throw new System.ArgumentNullException(global::gp.he(37045));
			}
			if (p5 == null)
			{
				throw new System.ArgumentNullException(global::gp.he(37700));
			}
			if (p6 == null)
			{
				throw new System.ArgumentNullException(global::gp.he(37019));
			}
			if (p7 == null)
			{
				throw new System.ArgumentNullException(global::gp.he(37095));
			}
			if (p8 == null)
			{
				throw new System.ArgumentNullException(global::gp.he(37106));
			}
			if (p9 == null)
			{
				throw new System.ArgumentNullException(global::gp.he(37074));
			}
			if (p10 == null)
			{
				throw new System.ArgumentNullException(global::gp.he(36925));
			}
			randomGenerator = p3;
			keyShareGenerator = p4;
			keySchedule = p5;
			transcriptFactory = p6;
			certificateProvider = p7;
			signer = p8;
			binderCalculator = p9;
			session = p10;
		}
		protected override nhffi<qpxjr> oggkx(djnym context)
		{
			// Each gacax.grunm call pairs a step's result with the accumulated state in a new
			// wrapper, so later lambdas reach earlier values through property paths; for example,
			// the path ending in zbpdy.kyxir is the message list created in the first step.
			// Reordering steps changes every such path. The list is mutated in place by each Send
			// step, so all of them share it.
			return gacax.eqsxm(
				gacax.eqsxm(
					gacax.grunm(
						gacax.grunm(
							gacax.grunm(
								gacax.grunm(
									gacax.grunm(
										gacax.grunm(
											gacax.grunm(
												gacax.grunm(
													gacax.grunm(
														gacax.grunm(
															gacax.grunm(
																gacax.grunm(
																	gacax.grunm(
																		gacax.eqsxm(nller(context), (hrwgf message) => new exfai<hrwgf, List<brsti>>(message, new List<brsti>())),
																		state => CreateTranscript(context.qeuei),
																		(state, transcript) => new qencv<exfai<hrwgf, List<brsti>>, zwebt>(state, transcript)),
																	state => DeriveEarlySecret(context, state.leuhi),
																	(state, earlySecret) => new qxdzh<qencv<exfai<hrwgf, List<brsti>>, zwebt>, yhxoa>(state, earlySecret)),
																state => VerifyPskBinder(context, state.lqxyc),
																(state, result) => new ixxvq<qxdzh<qencv<exfai<hrwgf, List<brsti>>, zwebt>, yhxoa>, euinp>(state, result)),
															state => SendServerHello(context, state.swdii.yaiie.zbpdy.kyxir),
															(state, messages) => new gbscz<ixxvq<qxdzh<qencv<exfai<hrwgf, List<brsti>>, zwebt>, yhxoa>, euinp>, List<brsti>>(state, messages)),
														state => DeriveHandshakeSecret(context, state.kzdbi.swdii.lqxyc),
														(state, handshakeSecret) => new iarql<gbscz<ixxvq<qxdzh<qencv<exfai<hrwgf, List<brsti>>, zwebt>, yhxoa>, euinp>, List<brsti>>, yhxoa>(state, handshakeSecret)),
													state => SendEncryptedExtensions(context, state.ahdlz.kzdbi.swdii.yaiie.zbpdy.kyxir, state.jxhav),
													(state, messages) => new fclvj<iarql<gbscz<ixxvq<qxdzh<qencv<exfai<hrwgf, List<brsti>>, zwebt>, yhxoa>, euinp>, List<brsti>>, yhxoa>, List<brsti>>(state, messages)),
												state => SendCertificateRequest(context, state.swzeq.ahdlz.kzdbi.swdii.yaiie.zbpdy.kyxir, state.swzeq.jxhav),
												(state, messages) => new pvkhm<fclvj<iarql<gbscz<ixxvq<qxdzh<qencv<exfai<hrwgf, List<brsti>>, zwebt>, yhxoa>, euinp>, List<brsti>>, yhxoa>, List<brsti>>, List<brsti>>(state, messages)),
											state => SendCertificate(context, state.wsxas.swzeq.ahdlz.kzdbi.swdii.yaiie.zbpdy.kyxir, state.wsxas.swzeq.jxhav, state.wsxas.swzeq.ahdlz.kzdbi.swdii.yaiie.leuhi),
											(state, certificate) => new dutgg<pvkhm<fclvj<iarql<gbscz<ixxvq<qxdzh<qencv<exfai<hrwgf, List<brsti>>, zwebt>, yhxoa>, euinp>, List<brsti>>, yhxoa>, List<brsti>>, List<brsti>>, krgyz<oclel>>(state, certificate)),
										state => zzxxe.rwtqd(state.pgcyi.wsxas.swzeq.ahdlz.kzdbi.swdii.yaiie.zbpdy.kyxir, false, signer.yrukv, state.pgcyi.wsxas.swzeq.jxhav, false, state.pgcyi.wsxas.swzeq.ahdlz.kzdbi.swdii.yaiie.leuhi, this),
										(state, messages) => new xxfli<dutgg<pvkhm<fclvj<iarql<gbscz<ixxvq<qxdzh<qencv<exfai<hrwgf, List<brsti>>, zwebt>, yhxoa>, euinp>, List<brsti>>, yhxoa>, List<brsti>>, List<brsti>>, krgyz<oclel>>, List<brsti>>(state, messages)),
									state => StoreClientCertificate(state.rlyct.psirw),
									(state, result) => new qnljt<xxfli<dutgg<pvkhm<fclvj<iarql<gbscz<ixxvq<qxdzh<qencv<exfai<hrwgf, List<brsti>>, zwebt>, yhxoa>, euinp>, List<brsti>>, yhxoa>, List<brsti>>, List<brsti>>, krgyz<oclel>>, List<brsti>>, euinp>(state, result)),
								state => DeriveTrafficSecret(),
								(state, trafficSecret) => new zpbbp<qnljt<xxfli<dutgg<pvkhm<fclvj<iarql<gbscz<ixxvq<qxdzh<qencv<exfai<hrwgf, List<brsti>>, zwebt>, yhxoa>, euinp>, List<brsti>>, yhxoa>, List<brsti>>, List<brsti>>, krgyz<oclel>>, List<brsti>>, euinp>, yhxoa>(state, trafficSecret)),
							state => DeriveApplicationSecret(state.jybxh.mzigg.rlyct.pgcyi.wsxas.swzeq.jxhav, state.jynep),
							(state, applicationSecret) => new bhosh<zpbbp<qnljt<xxfli<dutgg<pvkhm<fclvj<iarql<gbscz<ixxvq<qxdzh<qencv<exfai<hrwgf, List<brsti>>, zwebt>, yhxoa>, euinp>, List<brsti>>, yhxoa>, List<brsti>>, List<brsti>>, krgyz<oclel>>, List<brsti>>, euinp>, yhxoa>, yhxoa>(state, applicationSecret)),
						state => UpdateSession(context),
						(state, result) => new cmers<bhosh<zpbbp<qnljt<xxfli<dutgg<pvkhm<fclvj<iarql<gbscz<ixxvq<qxdzh<qencv<exfai<hrwgf, List<brsti>>, zwebt>, yhxoa>, euinp>, List<brsti>>, yhxoa>, List<brsti>>, List<brsti>>, krgyz<oclel>>, List<brsti>>, euinp>, yhxoa>, yhxoa>, euinp>(state, result)),
					state => new fibhv<cmers<bhosh<zpbbp<qnljt<xxfli<dutgg<pvkhm<fclvj<iarql<gbscz<ixxvq<qxdzh<qencv<exfai<hrwgf, List<brsti>>, zwebt>, yhxoa>, euinp>, List<brsti>>, yhxoa>, List<brsti>>, List<brsti>>, krgyz<oclel>>, List<brsti>>, euinp>, yhxoa>, yhxoa>, euinp>, bttvl>(state, nkdmt.bohzh(this, zmjuz.mzitr, aqzep))),
				state => new qpxjr(state.smleh, state.dukww.lgxdh.nedzq.jybxh.mzigg.rlyct.pgcyi.wsxas.swzeq.ahdlz.kzdbi.swdii.yaiie.zbpdy.kyxir.ToArray()));
		}
		/// <summary>
		/// An empty option (ufeas) means no certificate came back from SendCertificate, so nothing
		/// is stored.
		/// </summary>
		private nhffi<euinp> StoreClientCertificate(krgyz<oclel> clientCertificate)
		{
			if (clientCertificate.ufeas)
			{
				return euinp.rhdaw;
			}
			oclel certificate = clientCertificate.zqxrh();
			grblx = certificate.iaqnv();
			// Replaces session.gzsva with a new mwcgz built from the existing value (through
			// ziypc) and the newly received chain mapped through iaqnv.
			session.gzsva = new mwcgz(rwzdf.epkeb(rwzdf.tmeyh(session.gzsva, (mwcgz chain) => chain.ziypc)), rwzdf.tmeyh(grblx, (oclel item) => item.iaqnv()));
			return euinp.rhdaw;
		}
		/// <summary>
		/// Runs after all secrets are derived; the PSK's zwfhp is written only on the PSK path
		/// (context.geyes).
		/// </summary>
		private nhffi<euinp> UpdateSession(djnym context)
		{
			session.jomao = context.dgldd;
			// context.nders is the same value SendServerHello places in the ServerHello
			// cipher-suite field.
			thhxc parameters = xhsyu.cdrqb(context.uvzww, context.avhnj, context.nders);
			session.hylju = parameters;
			if (context.geyes)
			{
				krgyz<yhpve> psk = context.tgskd;
				session.gtqkx = psk.zqxrh().zwfhp;
			}
			return euinp.rhdaw;
		}
		private nhffi<yhxoa> DeriveApplicationSecret(yhxoa handshakeSecret, yhxoa trafficSecret)
		{
			// Overwrites kehoy, which held the handshake secret until now; afterwards it holds the
			// application secret.
			yhxoa secret = keySchedule.vykdn(handshakeSecret, trafficSecret);
			kehoy = secret;
			return secret;
		}
		private nhffi<List<brsti>> SendCertificateRequest(djnym context, List<brsti> messages, yhxoa secret)
		{
			// Skipped when context.fccqo() is false; the list is then returned unchanged.
			if (!context.fccqo())
			{
				return messages;
			}
			gprer extensions = gprer.ramsu();
			saiiq options = context.zfskn.tjpod;
			grzng<xdidz> signatureSchemes = options.dudru;
			// Advertised signature schemes come from the configured options (dudru).
			extensions.tugmh(new dsvgk(rwvrz.SignatureAlgorithms, signatureSchemes, nqscu.CertificateRequest));
			grzng<xdiuk> authorities = certificateProvider.opztd(options.uowjz);
			// The authorities extension is added only when authorities.kmqvk is false.
			if (!authorities.kmqvk)
			{
				extensions.tugmh(new uvrwn(authorities, nqscu.CertificateRequest));
			}
			// Uses grzng<byte>.twjjx as the request context, the same value
			// ComputeBinderTranscript starts from. The message is queued under the handshake
			// secret passed in.
			vjzbd request = new vjzbd(grzng<byte>.twjjx, extensions);
			messages.Add(new brsti(request, secret, false, false));
			// Same tail as the other Send methods: bbznt then nller run on the message, and the
			// shared list is returned as the step's result.
			return gacax.grunm(bbznt(request), (hrwgf message) => nller(request), (hrwgf first, hrwgf second) => messages);
		}
		private nhffi<List<brsti>> SendEncryptedExtensions(djnym context, List<brsti> messages, yhxoa secret)
		{
			fdayw fdayw;
			// With no context.dgldd, the shared extension set gprer.sazzz is sent; otherwise a
			// fresh set holds one docru extension carrying that value.
			if (string.IsNullOrEmpty(context.dgldd))
			{
				fdayw = gprer.sazzz;
			}
			else
			{
				docru param = new docru(context.dgldd, nqscu.EncryptedExtensions);
				gprer gprer = gprer.ramsu();
				gprer.tugmh(param);
				fdayw = gprer;
			}
			mkudg encryptedExtensions = new mkudg(fdayw);
			messages.Add(new brsti(encryptedExtensions, secret, false, false));
			return gacax.grunm(bbznt(encryptedExtensions), (hrwgf message) => nller(encryptedExtensions), (hrwgf first, hrwgf second) => messages);
		}
		private nhffi<krgyz<oclel>> SendCertificate(djnym context, List<brsti> messages, yhxoa secret, zwebt transcript)
		{
			// On the PSK path no certificate exchange happens and an empty option is returned,
			// which StoreClientCertificate treats as nothing to store.
			if (context.geyes)
			{
				return ulvsv.pudgg<oclel>();
			}
			// Its krgyz<oclel> result is what StoreClientCertificate later receives.
			return zzxxe.rzeww(krgyz<vjzbd>.snfsr, context.qokcf, secret, false, messages, certificateProvider, transcript, this, context.mevje, context.fvkzo, kfrcb);
		}
		private nhffi<zwebt> CreateTranscript(HashingAlgorithmId hashAlgorithm)
		{
			// The transcript is kept in tlmcf because DeriveHandshakeSecret and
			// DeriveTrafficSecret read it after this step returns.
			zwebt transcript = transcriptFactory.csyjx(hashAlgorithm);
			tlmcf = ulvsv.wisfe(transcript);
			return gacax.hbxri(transcript);
		}
		private nhffi<yhxoa> DeriveEarlySecret(djnym context, zwebt transcript)
		{
			krgyz<yhpve> psk = context.tgskd;
			// With a PSK, the key material is its zwfhp.fwchn.ubiqy; without one, it is
			// kcysh.tpwzo applied to the transcript's nbokg.
			mvnro keyMaterial = psk.bvxtb((yhpve item) => new mvnro(item.zwfhp.fwchn.ubiqy), () => new mvnro(kcysh.tpwzo(transcript.nbokg)));
			return keySchedule.tbbdh(gzzax, keyMaterial, transcript, context.zfskn.tjpod.hwcph());
		}
		private nhffi<euinp> VerifyPskBinder(djnym context, yhxoa earlySecret)
		{
			// Binder checking only applies on the PSK path.
			if (!context.geyes)
			{
				return euinp.rhdaw;
			}
			grzng<byte> binderTranscript = ComputeBinderTranscript(context);
			// The expected binder is computed from the early secret's key over the partial
			// transcript, using the negotiated hash context.qeuei.
			arapb expected = binderCalculator.bgspm((qrfuh)earlySecret.qtwau.owpys, binderTranscript, context.qeuei);
			krgyz<yhpve> psk = context.tgskd;
			grzng<byte> receivedBinder = psk.zqxrh().dcvhk.tymhs;
			grzng<byte> expectedBinder = expected.tymhs;
			// Lengths are compared first, so a 32-byte received binder against a 48-byte expected
			// one fails without a byte comparison; equal lengths go through mzwzo.ipzjn. A
			// mismatch returns an error result rather than throwing.
			if (receivedBinder.jccfr != expectedBinder.jccfr || !mzwzo.ipzjn(expectedBinder.qcvmh(), 0, receivedBinder.qcvmh(), 0, expectedBinder.jccfr))
			{
				return wsiwv.wffsi(global::gp.he(36879));
			}
			return euinp.rhdaw;
		}
		private grzng<byte> ComputeBinderTranscript(djnym context)
		{
			hevyd clientHello = kxore.zqxrh();
			grzng<byte> truncatedClientHello = clientHello.layao;
			// Concatenates every message from bloqx() in order, using uatbs bytes for each.
			// Example: a history of [A, ClientHello] yields A.uatbs followed by the ClientHello's
			// truncated form (layao).
			return bloqx().Aggregate(grzng<byte>.twjjx, (grzng<byte> transcript, hrwgf message) =>
			{
				// Both the type and the equality check are required, so only the ClientHello
				// currently in kxore is truncated; any other ClientHello keeps its full bytes.
				if (message.rzgvt.dlbsh == nqscu.ClientHello && message.Equals((object)clientHello))
				{
					return huafr.htpmq(transcript, truncatedClientHello);
				}
				return huafr.htpmq(transcript, message.uatbs);
			});
		}
		private nhffi<yhxoa> DeriveHandshakeSecret(djnym context, yhxoa earlySecret)
		{
			try
			{
				ealom group = context.avhnj;
				krgyz<nnlmm> keyShare = ulvsv.pudgg<nnlmm>();
				// A key share is built only when context.loefl(group) holds. It combines the
				// group's ucpfa, context.kwbeb(group).blcqt and the gpgjx of context.syovp;
				// otherwise keyShare stays empty.
				if (context.loefl(group))
				{
					keyShare = new nnlmm(fhgby.mxlqq(group).ucpfa, context.kwbeb(group).blcqt, context.syovp.zqxrh().gpgjx);
				}
				else
				{
					_ = context.tgskd.zqxrh().pqqnd;
				}
				// Stored in kehoy so DeriveTrafficSecret can read it without it being passed
				// through the pipeline.
				yhxoa secret = keySchedule.tolzx(earlySecret, tlmcf.zqxrh(), keyShare, group, context.nders);
				kehoy = secret;
				return secret;
			}
			finally
			{
				// The early secret's yktcm() is disposed whether derivation succeeds or throws, so
				// this key material does not outlive the step.
				earlySecret.yktcm().Dispose();
			}
		}
		private nhffi<List<brsti>> SendServerHello(djnym context, List<brsti> messages)
		{
			// TLS requires a 32-byte server random.
			grzng<byte> random = randomGenerator.ozaxb(32);
			hevyd clientHello = kxore.zqxrh();
			sxpot supportedVersions = new sxpot(yyybm.Tls13, nqscu.ServerHello);
			gprer extensions = gprer.ramsu();
			extensions.tugmh(supportedVersions);
			// A key share is generated when there is no PSK, or when both the PSK's pqqnd.gxhfk()
			// and context.syovp.wopni hold. The generated share is handed to context.rjmmj and
			// echoed in the key share extension.
			if (!context.geyes || (context.tgskd.zqxrh().pqqnd.gxhfk() && context.syovp.wopni))
			{
				umrqr keyShare = keyShareGenerator.fzqxj(context.avhnj);
				context.rjmmj(keyShare);
				cllva keyShareExtension = new cllva(new uyqul(keyShare.cvhhi, keyShare.ucwjx), nqscu.ServerHello);
				extensions.Add(keyShareExtension.mmlfm, keyShareExtension);
			}
			if (context.geyes)
			{
				yhpve psk = context.tgskd.zqxrh();
				// The selected PSK index pxgkk is sent as a 16-bit value; its zwfhp is also kept
				// in uzgii.
				mdlvj pskExtension = new mdlvj((ushort)psk.pxgkk, nqscu.ServerHello);
				extensions.Add(pskExtension.mmlfm, pskExtension);
				uzgii = psk.zwfhp;
			}
			// TLS 1.3 puts TLS 1.2 in the legacy version field; the real version travels in
			// supportedVersions. The ClientHello's jqcdk is echoed, and compression is 0.
			rfivb serverHello = new rfivb(yyybm.Tls12, random, clientHello.jqcdk, (ushort)context.nders, 0, extensions);
			// Queued with krgyz<yhxoa>.snfsr instead of a secret, while the later Send steps pass
			// the handshake secret.
			messages.Add(new brsti(serverHello, krgyz<yhxoa>.snfsr, false, false));
			return gacax.grunm(bbznt(serverHello), (hrwgf message) => nller(serverHello), (hrwgf first, hrwgf second) => messages);
		}
		private nhffi<yhxoa> DeriveTrafficSecret()
		{
			// rwzdf.kqrwo pairs kehoy (the handshake secret) with the transcript tlmcf and applies
			// keySchedule.ejdoi.
			krgyz<yhxoa> secret = rwzdf.kqrwo(kehoy, (yhxoa handshakeSecret) => tlmcf, (yhxoa handshakeSecret, zwebt transcript) => keySchedule.ejdoi(handshakeSecret, transcript));
			// If no secret results, an error from wsiwv.aulpi is returned instead of throwing.
			return secret.bvxtb<nhffi<yhxoa>>((yhxoa value) => gacax.hbxri(value), () => wsiwv.aulpi(krgyz<System.Exception>.snfsr));
		}
	}
}
