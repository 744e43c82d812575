/*
 * Handles the server's CertificateVerify message on the client side of a TLS 1.3 handshake, as its
 * error texts state. omlfy first runs ParseCertificate. That checks the signature scheme against
 * the ClientHello offer, the protocol and the server's key, then builds and verifies the chain and
 * checks the signature. It then calls xgjyi, records the chain through StoreCertificateChain and
 * builds the next state. A failed check returns an error result made by tuhax instead of a chain.
 */
using System;
using System.Linq;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace gjgit
{
	internal class kyjmb : rcgbz
	{
		private const string SignatureAlgorithmNotOfferedMessage = "CertificateVerify signature uses signature algorithm which is not allowed by the ClientHello-SignatureAlgorithms extension.";
		private const string SignatureAlgorithmNotAllowedMessage = "CertificateVerify signature uses signature algorithm which is not allowed by TLS 1.3 protocol.";
		private const string SignatureAlgorithmIncompatibleMessage = "CertificateVerify signature uses signature algorithm which is not compatible with the provided certificate's public key.";
		private const string CertificateValidationFailedMessage = "Validation of Server Certificate failed with: {0}.";
		private const string BadSignatureMessage = "Bad Server CertificateVerify.Signature.";
		private const string CannotBuildChainMessage = "Cannot build valid certificate chain.";

		private readonly xlzok certificateService;
		private readonly crzgm connectionInfo;

		/// <summary>
		/// Both the certificate service and the connection info are required; null for either
		/// throws before any state is set.
		/// </summary>
		public kyjmb(xjgfq handshakeConnectionStateFactory, rcgbz previousState, kjmln handshakeSerializer, xlzok certificateService, crzgm tlsConnectionInfo) : base(handshakeConnectionStateFactory, handshakeSerializer, previousState, sywxm.tfgxs)
		{
			if (certificateService == null)
				throw new ArgumentNullException(nameof(certificateService));
			if (tlsConnectionInfo == null)
				throw new ArgumentNullException(nameof(tlsConnectionInfo));

			this.certificateService = certificateService;
			this.connectionInfo = tlsConnectionInfo;
		}
		
		protected override ovpwz<ojljc> omlfy(zgacg certificateVerifyMessage)
		{
			ovpwz<CertificateChain> certificateChain = ParseCertificate(certificateVerifyMessage);
			// Each (a, b) lambda pairs a step's result with the ones before it, so the last lambda
			// reads hsldz from the built-up tuple. The chain stored here is the one
			// ParseCertificate returns, not the one it disposes.
			return ncavr.jbxpg(ncavr.jbxpg(ncavr.vqzvo(ncavr.vqzvo(certificateChain, a => xgjyi(certificateVerifyMessage), (a, b) => new khbdj<CertificateChain, cozgd>(a, b)), a => StoreCertificateChain(a.ccmwb), (a, b) => new jvlfd<khbdj<CertificateChain, cozgd>, mnrgb>(a, b)), a => new gobbj<jvlfd<khbdj<CertificateChain, cozgd>, mnrgb>, wkjoq>(a, vqdvs.lpaqm(this, sywxm.sijuj, yqpwg))), a => new ojljc(a.hsldz));
		}

		private ovpwz<CertificateChain> ParseCertificate(zgacg certificateVerifyMessage)
		{
			ixpql<lpaou> previousMessageOption = ccpdm<lpaou>();
			lpaou previousMessage = previousMessageOption.sqndw();
			// Last() takes the most recent ClientHello. Single() throws, rather than returning an
			// error result, if its signature-algorithms extension is missing or appears more than
			// once.
			zywmx clientHelloMessage = gkiye<zywmx>().Last();
			ixpql<xcnmp> certificateMessageOption = ccpdm<xcnmp>();
			xcnmp certificateMessage = certificateMessageOption.sqndw();
			hjcnw verificationContext = previousMessage.pthjl;
			finkn signatureScheme = certificateVerifyMessage.zcebd;
			rcqzq signatureAlgorithms = clientHelloMessage.zxtvg(dvrvz.rtvrf).Single().updbg<rcqzq>();
			// Checks run in this order: offered by the client, allowed by the protocol, chain
			// buildable, compatible with the leaf key, certificate accepted, signature valid. The
			// first failure decides the error.
			if (!signatureAlgorithms.porxh.qvrsi(scheme => scheme == signatureScheme))
				return (ovpwz<CertificateChain>)tuhax.vdlpv("ClientWaitForCertificateVerifyState/parseCertificate  - CertificateVerify signature uses signature algorithm which is not allowed by the ClientHello-SignatureAlgorithms extension.");

			if (!certificateService.dvdus(signatureScheme))
				return (ovpwz<CertificateChain>)tuhax.vdlpv("ClientWaitForCertificateVerifyState/parseCertificate  - CertificateVerify signature uses signature algorithm which is not allowed by TLS 1.3 protocol.");

			ixpql<CertificateChain> chainOption = certificateService.tgkuo(certificateMessage.webrr);
			// gulrm set means no chain could be built. This error comes from tuhax.zzuqj rather
			// than the vdlpv used for scheme failures.
			if (chainOption.gulrm)
				return (ovpwz<CertificateChain>)tuhax.zzuqj("ClientWaitForCertificateVerifyState/parseCertificate  - Cannot build valid certificate chain.");

			CertificateChain chain = chainOption.sqndw();
			// The finally block disposes chain on every exit path, including the key-compatibility
			// failure, so the value returned is taken from chain.wrpgu().
			try
			{
				if (!certificateService.okfwn(chain, signatureScheme))
					return (ovpwz<CertificateChain>)tuhax.vdlpv("ClientWaitForCertificateVerifyState/parseCertificate  - CertificateVerify signature uses signature algorithm which is not compatible with the provided certificate's public key.");

				// Certificate acceptance runs before the signature check. The signed data given to
				// ValidateSignature is xndrc.sqndw().acqpa, carried alongside the acceptance
				// result.
				return ncavr.jbxpg(ncavr.jbxpg(ncavr.vqzvo(ncavr.jbxpg(VerifyCertificate(certificateService, chain, verificationContext.ieobb), a => new meziy<mnrgb, gwavo>(a, xndrc.sqndw().acqpa)), a => ValidateSignature(chain, certificateVerifyMessage, (fdcts<byte>)a.uqbvh), (a, b) => new mzvjr<meziy<mnrgb, gwavo>, mnrgb>(a, b)), a => new obotd<mzvjr<meziy<mnrgb, gwavo>, mnrgb>, CertificateChain>(a, chain.wrpgu())), a => a.omrqm);
			}
			finally
			{
				if (chain != null)
					chain.Dispose();
			}
		}

		private ovpwz<mnrgb> StoreCertificateChain(CertificateChain certificateChain)
		{
			ixpql<CertificateChain> serverChain = (ixpql<CertificateChain>)certificateChain.wrpgu();
			// The chain is kept both on this state and on the shared connection info. The new
			// xtdyj carries over the earlier pylpy's dgogk value, and each store takes its own
			// wrpgu() result.
			pdwjj = serverChain;
			connectionInfo.pylpy = (ixpql<xtdyj>)new xtdyj(uxgxp.vcpms(uxgxp.swrwe(connectionInfo.pylpy, a => a.dgogk)), (ixpql<CertificateChain>)certificateChain.wrpgu());
			
			return (ovpwz<mnrgb>)mnrgb.npvfy;
		}

		private ovpwz<mnrgb> VerifyCertificate(xlzok service, CertificateChain chain, dtymw context)
		{
			Certificate leafCertificate = chain.LeafCertificate;
			// A chain with no leaf is still verified; only the log line leaves out the subject
			// name.
			if (leafCertificate == null)
			{
				hzeqo.woqqm(LogLevel.Info, "TLS", "Verifying server certificate.");
			}
			else
			{
				egoej.ubmuc(hzeqo, LogLevel.Info, "TLS", "Verifying server certificate ('{0}').", new object[]
				{
					chain.LeafCertificate.GetSubjectName()
				});
			}
			TlsCertificateAcceptance acceptance = service.cwwem(chain, context);
			egoej.ubmuc(hzeqo, LogLevel.Info, "TLS", "Certificate verification result: {0}.", new object[]
			{
				acceptance
			});
			// Any result other than Accept is a failure. The acceptance value is formatted into
			// the message and is also mapped by bqkqs.mpvnt and CertificateVerifier.lmxub into the
			// error's other arguments.
			if (acceptance != TlsCertificateAcceptance.Accept)
			{
				return (ovpwz<mnrgb>)tuhax.yddym("ClientWaitForCertificateVerifyState/verifyCertificate - " + vrqrg.uygol(CertificateValidationFailedMessage, new object[]
				{
					acceptance
				}), bqkqs.mpvnt(acceptance), CertificateVerifier.lmxub(acceptance, "server", chain, context.vjmuj));
			}
			return (ovpwz<mnrgb>)mnrgb.npvfy;
		}

		private ovpwz<mnrgb> ValidateSignature(CertificateChain chain, zgacg certificateVerifyMessage, fdcts<byte> signedData)
		{
			// The level check skips building the scheme's display name when Info logging is off.
			if (egoej.arnrv(hzeqo, LogLevel.Info))
				egoej.ubmuc(hzeqo, LogLevel.Info, "TLS", "Verifying server identity (CertificateVerify message with {0} signature).", new object[]
				{
					bqkqs.beern(certificateVerifyMessage.zcebd)
				});
			// Checks cqupu against the leaf certificate's key under the scheme the message
			// declares, over signedData, with kgott.gkqzq passed as given.
			if (!certificateService.nfgls(chain.LeafCertificate, certificateVerifyMessage.cqupu, certificateVerifyMessage.zcebd, signedData, kgott.gkqzq))
				return (ovpwz<mnrgb>)tuhax.ssqoe("ClientWaitForCertificateVerifyState/validateSignature - Bad Server CertificateVerify.Signature.");
			return (ovpwz<mnrgb>)mnrgb.npvfy;
		}
	}
}
