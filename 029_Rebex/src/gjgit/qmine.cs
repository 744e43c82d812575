/*
 * Server handshake state, tagged sywxm.wqcvh, that checks the client's zgacg message and then
 * moves to the state for sywxm.ffagc. omlfy chains the steps with ncavr.vqzvo and jbxpg.
 * ValidateMessage checks the signature algorithm against an extension of the stored rdnlr message.
 * ParseCertificate builds the chain from the last xcnmp message and verifies it, then xgjyi runs
 * on the message. Last, StoreCertificateChain writes the chain into the shared crzgm. Step
 * failures are returned as tuhax-built values carrying the messages below.
 */
using System;
using System.Linq;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace gjgit
{
	internal class qmine : rcgbz
	{
		private readonly xlzok certificateService;

		private readonly crzgm connectionInfo;

		private const string SignatureAlgorithmNotAllowedMessage = "Client certificate signature uses signature algorithm which is not allowed by the CertificateRequest-SignatureAlgorithms extension.";

		private const string ValidationFailedMessage = "Validation of Client Certificate failed with: {0}.";

		private const string BadSignatureMessage = "Bad Client CertificateVerify.Signature.";

		private const string ChainBuildFailedMessage = "Cannot build valid certificate chain.";

		/// <summary>
		/// tlsConnectionInfo is required because StoreCertificateChain writes to it, so a null
		/// value is rejected here rather than during the handshake.
		/// </summary>
		public qmine(xjgfq handshakeConnectionStateFactory, kjmln messageSerializer, rcgbz previousState, xlzok certificateService, crzgm tlsConnectionInfo) : base(handshakeConnectionStateFactory, messageSerializer, previousState, sywxm.wqcvh)
		{
			bool flag = tlsConnectionInfo == null;
			if (flag)
			{
				throw new ArgumentNullException("tlsConnectionInfo");
			}
			this.certificateService = certificateService;
			this.connectionInfo = tlsConnectionInfo;
		}

		/// <summary>
		/// Each vqzvo call passes the previous result to the next step and pairs both results, so
		/// later lambdas can reach earlier values; for example, item.fopww.wlght is the chain
		/// returned by ParseCertificate.
		/// </summary>
		protected override ovpwz<ojljc> omlfy(zgacg message)
		{
			ovpwz<qdnkv<zgacg, CertificateChain>> parsed = ncavr.vqzvo(
				this.ValidateMessage(message),
				(zgacg validated) => this.ParseCertificate(message),
				(zgacg validated, CertificateChain chain) => new qdnkv<zgacg, CertificateChain>(validated, chain));

			ovpwz<dtify<qdnkv<zgacg, CertificateChain>, cozgd>> processed = ncavr.vqzvo(
				parsed,
				(qdnkv<zgacg, CertificateChain> parsedPair) => this.xgjyi(message),
				(qdnkv<zgacg, CertificateChain> parsedPair, cozgd result) => new dtify<qdnkv<zgacg, CertificateChain>, cozgd>(parsedPair, result));

			ovpwz<ijduo<dtify<qdnkv<zgacg, CertificateChain>, cozgd>, mnrgb>> stored = ncavr.vqzvo(
				processed,
				(dtify<qdnkv<zgacg, CertificateChain>, cozgd> item) => this.StoreCertificateChain(item.fopww.wlght),
				(dtify<qdnkv<zgacg, CertificateChain>, cozgd> item, mnrgb unit) => new ijduo<dtify<qdnkv<zgacg, CertificateChain>, cozgd>, mnrgb>(item, unit));

			// The next state is built from the stored result by giving this state, sywxm.ffagc and
			// yqpwg to the vqdvs factory.
			ovpwz<ugsae<ijduo<dtify<qdnkv<zgacg, CertificateChain>, cozgd>, mnrgb>, wkjoq>> nextState = ncavr.jbxpg(
				stored,
				(ijduo<dtify<qdnkv<zgacg, CertificateChain>, cozgd>, mnrgb> item) => new ugsae<ijduo<dtify<qdnkv<zgacg, CertificateChain>, cozgd>, mnrgb>, wkjoq>(item, this.vqdvs.lpaqm(this, sywxm.ffagc, this.yqpwg)));

			return ncavr.jbxpg(
				nextState,
				(ugsae<ijduo<dtify<qdnkv<zgacg, CertificateChain>, cozgd>, mnrgb>, wkjoq> item) => new ojljc(item.zxgue));
		}

		/// <summary>
		/// Sets the inherited uvjod to the chain and replaces connectionInfo.pylpy with a new
		/// xtdyj. Its second argument is derived from the previous pylpy's wwzqu, so that part
		/// carries over.
		/// </summary>
		private ovpwz<mnrgb> StoreCertificateChain(CertificateChain chain)
		{
			uvjod = (ixpql<CertificateChain>)chain.wrpgu();
			this.connectionInfo.pylpy = new xtdyj((ixpql<CertificateChain>)chain.wrpgu(), uxgxp.vcpms<CertificateChain>(uxgxp.swrwe<xtdyj, ixpql<CertificateChain>>(this.connectionInfo.pylpy, (xtdyj item) => item.wwzqu)));
			return (ovpwz<mnrgb>)mnrgb.npvfy;
		}

		private ovpwz<CertificateChain> ParseCertificate(zgacg message)
		{
			// Uses the most recent xcnmp message collected by the base state; Enumerable.Last
			// throws if there is none.
			xcnmp certificateMessage = System.Linq.Enumerable.Last<xcnmp>(base.gkiye<xcnmp>());
			ixpql<CertificateChain> chainOption = this.certificateService.tgkuo(certificateMessage.webrr);
			if (chainOption.gulrm)
			{
				return (ovpwz<CertificateChain>)tuhax.zzuqj("ServerWaitForCertificateVerifyState/parseCertificate - Cannot build valid certificate chain.");
			}
			// The chain from the service is disposed in the finally block on every path. What
			// leaves the method is the value of chain.wrpgu(), taken before disposal.
			CertificateChain chain = chainOption.sqndw();
			try
			{
				// Certificate acceptance is checked first, then the signature; both unit results
				// are paired and later dropped in favour of the chain.
				ovpwz<qlnaf<mnrgb, mnrgb>> verified = ncavr.vqzvo(
					this.VerifyCertificate(this.certificateService, chain),
					(mnrgb unit) => this.ValidateSignature(chain, message),
					(mnrgb first, mnrgb second) => new qlnaf<mnrgb, mnrgb>(first, second));

				ovpwz<atwwu<qlnaf<mnrgb, mnrgb>, CertificateChain>> withChain = ncavr.jbxpg(
					verified,
					(qlnaf<mnrgb, mnrgb> pair) => new atwwu<qlnaf<mnrgb, mnrgb>, CertificateChain>(pair, chain.wrpgu()));

				return ncavr.jbxpg(
					withChain,
					(atwwu<qlnaf<mnrgb, mnrgb>, CertificateChain> item) => item.ngjra);
			}
			finally
			{
				if (chain != null)
				{
					((IDisposable)chain).Dispose();
				}
			}
		}

		private ovpwz<mnrgb> VerifyCertificate(xlzok service, CertificateChain chain)
		{
			// A missing leaf certificate only changes the log line; acceptance is still decided by
			// service.cwwem.
			Rebex.Security.Certificates.Certificate leafCertificate = chain.LeafCertificate;
			if (leafCertificate == null)
			{
				base.hzeqo.woqqm(LogLevel.Debug, "TLS", "Verifying client certificate.");
			}
			else
			{
				egoej.ubmuc(base.hzeqo, LogLevel.Debug, "TLS", "Verifying client certificate ('{0}').", new object[]
				{
					chain.LeafCertificate.GetSubjectName()
				});
			}
			TlsCertificateAcceptance tlsCertificateAcceptance = service.cwwem(chain, default(dtymw));
			egoej.ubmuc(base.hzeqo, LogLevel.Debug, "TLS", "Certificate verification result: {0}.", new object[]
			{
				tlsCertificateAcceptance
			});
			// Any result other than Accepted becomes an error whose alert comes from bqkqs.mpvnt
			// and whose cause is built by CertificateVerifier.lmxub for the "client" side.
			if (tlsCertificateAcceptance != TlsCertificateAcceptance.Accepted)
			{
				return (ovpwz<mnrgb>)tuhax.yddym("ServerWaitForCertificateVerifyState/verifyCertificate - " + vrqrg.uygol(ValidationFailedMessage, new object[]
				{
					tlsCertificateAcceptance
				}), bqkqs.mpvnt(tlsCertificateAcceptance), CertificateVerifier.lmxub(tlsCertificateAcceptance, "client", chain, null));
			}
			return (ovpwz<mnrgb>)mnrgb.npvfy;
		}

		private ovpwz<mnrgb> ValidateSignature(CertificateChain chain, zgacg message)
		{
			// Checking the level first skips formatting the algorithm name with bqkqs.beern when
			// debug logging is off.
			bool isDebugEnabled = egoej.arnrv(base.hzeqo, LogLevel.Debug);
			if (isDebugEnabled)
			{
				egoej.ubmuc(base.hzeqo, LogLevel.Debug, "TLS", "Verifying client identity (CertificateVerify message with {0} signature).", new object[]
				{
					bqkqs.beern(message.zcebd)
				});
			}
			// nfgls receives the leaf certificate, the message's cqupu and zcebd, and
			// xndrc.sqndw().acqpa; a false result yields the bad-signature error.
			if (!this.certificateService.nfgls(chain.LeafCertificate, message.cqupu, message.zcebd, xndrc.sqndw().acqpa, kgott.bcnkg))
			{
				return (ovpwz<mnrgb>)tuhax.ssqoe("ServerWaitForCertificateVerifyState/validateSignature - Bad Client CertificateVerify.Signature.");
			}
			return (ovpwz<mnrgb>)mnrgb.npvfy;
		}

		private ovpwz<zgacg> ValidateMessage(zgacg message)
		{
			zgacg cuxxw = message;
			// Picks the extension with ydhfi equal to dvrvz.rtvrf from the stored rdnlr message,
			// the list that the error text calls CertificateRequest-SignatureAlgorithms.
			rcqzq evrdr = base.ccpdm<rdnlr>().sqndw().frrac.msvam((skkvl extension) => extension.ydhfi == dvrvz.rtvrf).updbg<rcqzq>();
			// Fails when no listed algorithm equals the client's.
			bool flag = !evrdr.porxh.kqznj((finkn algorithm) => cuxxw.zcebd == algorithm);
			if (flag)
			{
				return (ovpwz<zgacg>)tuhax.vdlpv("ServerWaitForCertificateVerifyState/validateMessage - Client certificate signature uses signature algorithm which is not allowed by the CertificateRequest-SignatureAlgorithms extension.");
			}
			// On success the same message object is passed unchanged to the next step.
			return cuxxw;
		}
	}
}
