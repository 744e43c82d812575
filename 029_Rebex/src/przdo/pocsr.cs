/*
 * Processes an fyzko message that, by its error texts, carries a client certificate signature. It
 * checks the signature algorithm against an allowed list, then validates the chain built from the
 * latest qnfas message and verifies the signature. It then runs nller, stores the certificate on
 * this state and in the shared session, and moves to the aelha state.
 */
using System;
using System.Linq;
using Rebex;

namespace przdo
{
	internal class pocsr : fgnsf
	{
		private readonly woala certificateEngine;

		private readonly pfjpa session;

		private const string SignatureAlgorithmNotAllowedError = "Client certificate signature uses signature algorithm which is not allowed by the CertificateRequest-SignatureAlgorithms extension.";

		private const string ValidationFailedFormat = "Validation of Client Certificate failed with: {0}.";

		private const string BadSignatureError = "Bad Client CertificateVerify.Signature.";

		private const string ChainBuildError = "Cannot build valid certificate chain.";

		public pocsr(szwyn context, vykiv parameters, fgnsf previous, woala engine, pfjpa sessionState)
			: base(context, parameters, previous, zmjuz.huxsq)
		{
			// Only the session is checked for null; the engine is stored as given.
			if (sessionState == null)
			{
				throw new ArgumentNullException(global::gp.he(36925));
			}
			certificateEngine = engine;
			session = sessionState;
		}

		protected override nhffi<qpxjr> ebrwf(fyzko message)
		{
			// Each grunm step feeds its result to the next and pairs the two values. The final
			// qpxjr uses only the state created through nkdmt.bohzh.
			return gacax.eqsxm<yvkll<plvod<vixiu<cdjgo<fyzko, oclel>, hrwgf>, euinp>, bttvl>, qpxjr>(
				gacax.eqsxm<plvod<vixiu<cdjgo<fyzko, oclel>, hrwgf>, euinp>, yvkll<plvod<vixiu<cdjgo<fyzko, oclel>, hrwgf>, euinp>, bttvl>>(
					gacax.grunm<vixiu<cdjgo<fyzko, oclel>, hrwgf>, euinp, plvod<vixiu<cdjgo<fyzko, oclel>, hrwgf>, euinp>>(
						gacax.grunm<cdjgo<fyzko, oclel>, hrwgf, vixiu<cdjgo<fyzko, oclel>, hrwgf>>(
							gacax.grunm<fyzko, oclel, cdjgo<fyzko, oclel>>(CheckSignatureAlgorithm(message), t0 => ValidateCertificate(message), (t0, t1) => new cdjgo<fyzko, oclel>(t0, t1)),
							t0 => nller(message),
							(t0, t1) => new vixiu<cdjgo<fyzko, oclel>, hrwgf>(t0, t1)),
						t0 => StoreCertificate(t0.tfhwp.ratbk),
						(t0, t1) => new plvod<vixiu<cdjgo<fyzko, oclel>, hrwgf>, euinp>(t0, t1)),
					t0 => new yvkll<plvod<vixiu<cdjgo<fyzko, oclel>, hrwgf>, euinp>, bttvl>(t0, nkdmt.bohzh(this, zmjuz.aelha, aqzep))),
				t0 => new qpxjr(t0.csjim));
		}

		private nhffi<euinp> StoreCertificate(oclel certificate)
		{
			kmssq = (krgyz<oclel>)certificate.iaqnv();
			// The new mwcgz is built from this certificate together with the fxjhc value of the
			// session's previous gzsva entry, read through rwzdf.tmeyh.
			session.gzsva = (krgyz<mwcgz>)new mwcgz((krgyz<oclel>)certificate.iaqnv(), rwzdf.epkeb<oclel>(rwzdf.tmeyh<mwcgz, krgyz<oclel>>(session.gzsva, (mwcgz earlier) => earlier.fxjhc)));
			return (nhffi<euinp>)euinp.rhdaw;
		}

		private nhffi<oclel> ValidateCertificate(fyzko message)
		{
			// Uses the last qnfas message recorded for this state chain, so a later qnfas message
			// replaces an earlier one for chain building.
			qnfas certificateMessage = this.ubnce<qnfas>().Last();
			krgyz<oclel> chain = certificateEngine.yhnug(certificateMessage.lwysv);
			// An empty chain from yhnug ends the step through wsiwv.phblr before either the
			// validation or the signature check runs.
			if (chain.ufeas)
			{
				return (nhffi<oclel>)wsiwv.phblr(global::gp.he(36281));
			}
			// The leaf certificate is disposed when this block ends, so the returned value is the
			// one obtained from certificate.iaqnv() inside the block.
			using (oclel certificate = chain.zqxrh())
			{
				return gacax.eqsxm<jblry<cipgr<euinp, euinp>, oclel>, oclel>(
					gacax.eqsxm<cipgr<euinp, euinp>, jblry<cipgr<euinp, euinp>, oclel>>(
						gacax.grunm<euinp, euinp, cipgr<euinp, euinp>>(ValidateChain(certificateEngine, certificate), t0 => VerifySignature(certificate, message), (t0, t1) => new cipgr<euinp, euinp>(t0, t1)),
						t0 => new jblry<cipgr<euinp, euinp>, oclel>(t0, certificate.iaqnv())),
					t0 => t0.nfjyu);
			}
		}

		private nhffi<euinp> ValidateChain(woala engine, oclel certificate)
		{
			// A missing ahoxv only changes what is logged; validation still runs below.
			if (certificate.ahoxv == null)
			{
				kfrcb.nlbcj(jvmqm.Debug, global::gp.he(55376), global::gp.he(36318));
			}
			else
			{
				dulks.hdjwl(kfrcb, jvmqm.Debug, global::gp.he(55376), global::gp.he(36156), (object)certificate.ahoxv.gpzmn());
			}
			waaeh result = engine.blnxd(certificate, default(uqlly));
			dulks.hdjwl(kfrcb, jvmqm.Debug, global::gp.he(55376), global::gp.he(36122), (object)result);
			// Only zkpfh counts as success. Every other waaeh value fails the step, and the result
			// is included in the message text and passed to xhsyu.efxcf and nmqlw.nzrwg.
			switch (result)
			{
			default:
				return wsiwv.hxqow(global::gp.he(36208) + roihn.ihwnc(global::gp.he(33465), (object)result), xhsyu.efxcf(result), nmqlw.nzrwg(result, global::gp.he(55980), certificate, null));
			case waaeh.zkpfh:
				return (nhffi<euinp>)euinp.rhdaw;
			}
		}

		private nhffi<euinp> VerifySignature(oclel certificate, fyzko message)
		{
			// The algorithm name is formatted only when Debug logging is enabled.
			if (dulks.wiwtm(kfrcb, jvmqm.Debug))
			{
				dulks.hdjwl(kfrcb, jvmqm.Debug, global::gp.he(55376), global::gp.he(33508), (object)xhsyu.werxa(message.azxfq));
			}
			// The check uses the certificate's ahoxv, the message's bppen and azxfq, the nqcsk
			// bytes of tlmcf, and nbvjl.mhzau. A false result fails the step through wsiwv.zpvaf.
			if (!certificateEngine.kuvfx(certificate.ahoxv, message.bppen, message.azxfq, (ArrayView<byte>)tlmcf.zqxrh().nqcsk, nbvjl.mhzau))
			{
				return (nhffi<euinp>)wsiwv.zpvaf(global::gp.he(33342));
			}
			return (nhffi<euinp>)euinp.rhdaw;
		}

		private nhffi<fyzko> CheckSignatureAlgorithm(fyzko message)
		{
			// The allowed list is the bkdby of the wmgwg entry in the qygra vjzbd message.
			ArrayView<xdidz> allowed = this.fnghi<vjzbd>(nqscu.qygra).zqxrh().jeqty(rwvrz.wmgwg)
				.zqxrh()
				.phfft<dsvgk>()
				.bkdby;
			// If azxfq matches no entry, the step fails through wsiwv.bvdrb. An empty allowed list
			// therefore always fails.
			if (allowed.All((xdidz algorithm) => message.azxfq != algorithm))
			{
				return (nhffi<fyzko>)wsiwv.bvdrb(global::gp.he(33374));
			}
			return (nhffi<fyzko>)message;
		}
	}
}
