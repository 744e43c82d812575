/*
 * Handles the server's CertificateVerify message on the client side of a TLS 1.3 handshake. iqzru
 * runs the steps in a fixed order. ParseCertificate checks the signature algorithm, builds and
 * verifies the server chain, attaches any stapled OCSP response and checks the signature over the
 * transcript hash. pfbtp, StoreServerCertificate and UpdateCipherSignatureAlgorithm then run, and
 * the result is a cahte holding the next state. Each failed check returns an ohuvg error instead
 * of a value. The certificate service and connection info given to the constructor are shared by
 * all these steps.
 */
using bcxzt = Rebex.Unit;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Certificates.Ocsp;
using System;

namespace idwzl
{
	internal class sdomd : iisgb
	{
		/// <summary>
		/// Both services are required up front, so a null fails at construction rather than midway
		/// through the handshake.
		/// </summary>
		public sdomd(lowme protocol, iisgb previousState, dbzct handshakeData, enyib certificateService, drrxs tlsConnectionInfo) : base(protocol, handshakeData, previousState, wdyns.gfyeg)
		{
			if (certificateService == null)
			{
				throw new ArgumentNullException("certificateService");
			}
			if (tlsConnectionInfo == null)
			{
				throw new ArgumentNullException("tlsConnectionInfo");
			}
			this.certificateService = certificateService;
			this.tlsConnectionInfo = tlsConnectionInfo;
		}

		protected override pkmnu<cahte> iqzru(msbxb message)
		{
			// gfsnx steps return pkmnu results of their own, while dnfbb steps only reshape the
			// carried value. The last steps build the next state from wdyns.hotif and yeuwb and
			// wrap it in a cahte.
			return ufkpb.dnfbb(
				ufkpb.dnfbb(
					ufkpb.gfsnx(
						ufkpb.gfsnx(
							ufkpb.gfsnx(this.ParseCertificate(message), chain => this.pfbtp(message), (chain, extensions) => new { chain, extensions }),
							step => this.StoreServerCertificate(step.chain), (step, stored) => new { step, stored }),
						step => this.UpdateCipherSignatureAlgorithm(message.diife), (step, cipherUpdated) => new { step, cipherUpdated }),
					step => new { step, nextState = qccoh.hiocc(this, wdyns.hotif, this.yeuwb) }),
				step => new cahte(step.nextState));
		}

		private pkmnu<bcxzt> UpdateCipherSignatureAlgorithm(gxwsi signatureAlgorithm)
		{
			kfstl<TlsCipher> cipher = this.tlsConnectionInfo.cvcop;
			// When no cipher is recorded yet, the connection info is left as it is.
			if (cipher.znyfr)
			{
				this.tlsConnectionInfo.cvcop = this.tlsConnectionInfo.cvcop.mfxef().gemxx(bjusw.btwvt(signatureAlgorithm));
			}
			return bcxzt.Value;
		}

		private pkmnu<CertificateChain> ParseCertificate(msbxb message)
		{
			// Earlier handshake state supplies the context, the ClientHello and the server
			// Certificate message. ms holds the ClientHello signature-algorithms extension.
			xsbiv context = base.ryzjr<xsbiv>(hbord.zlwzj).mfxef();
			gfoqx clientHello = this.nttii.mfxef();
			fvknb leaf = base.ryzjr<fvknb>(hbord.nqhtf).mfxef();
			zszws pct = context.lbpzl;
			gxwsi id = message.diife;
			thfex ms = clientHello.pcznj(hknxx.shhvg).mfxef().ippqf<thfex>();
			// If the client offered two algorithms and the server signs with a third, parsing
			// stops here before any chain is built.
			if (!ms.ieyyb.wxgnh(algorithm => algorithm == id))
			{
				ohuvg result = ohuvg.sejeg("ClientWaitForCertificateVerifyState/parseCertificate  - CertificateVerify signature uses signature algorithm which is not allowed by the ClientHello-SignatureAlgorithms extension.");
				return result;
			}
			if (!this.certificateService.fdnzm(id))
			{
				ohuvg result2 = ohuvg.sejeg("ClientWaitForCertificateVerifyState/parseCertificate  - CertificateVerify signature uses signature algorithm which is not allowed by TLS 1.3 protocol.");
				return result2;
			}
			// The chain is built from the Certificate message entries; a failed build is reported
			// with qrluy rather than sejeg.
			kfstl<CertificateChain> builtChain = this.certificateService.aoqwf(leaf.coukm);
			if (builtChain.cwbhq)
			{
				ohuvg result3 = ohuvg.qrluy("ClientWaitForCertificateVerifyState/parseCertificate  - Cannot build valid certificate chain.");
				return result3;
			}
			CertificateChain chain = builtChain.mfxef();
			pkmnu<CertificateChain> result6;
			// Code after the chain is built sits inside try, so the built chain is disposed on
			// every exit, including the incompatible-key return. The result handed out is
			// chain.zntro(), not chain itself.
			try
			{
				if (!this.certificateService.vyfll(chain, id))
				{
					ohuvg result5 = ohuvg.sejeg("ClientWaitForCertificateVerifyState/parseCertificate  - CertificateVerify signature uses signature algorithm which is not compatible with the provided certificate's public key.");
					return result5;
				}
				// The OCSP response is attached to chain[0] before VerifyCertificate runs on the
				// same chain.
				pkmnu<bcxzt> ocspResult = this.TryAssociateOcspResponseWithCertificate(leaf, chain);
				var verified = ufkpb.gfsnx(ocspResult, ocsp => this.VerifyCertificate(this.certificateService, leaf, chain, pct.dnwur), (ocsp, verification) => new { ocsp, verification });
				// The hash used to check the signature is read from ufswx here, after certificate
				// verification has passed.
				var withHash = ufkpb.dnfbb(verified, step => new { step, hash = ufswx.mfxef().kzjfc });
				var signed = ufkpb.gfsnx(withHash, step => this.ValidateSignature(chain, message, step.hash), (step, signature) => new { step, signature });
				var withCopy = ufkpb.dnfbb(signed, step => new { step, copy = chain.zntro() });
				result6 = ufkpb.dnfbb(withCopy, step => step.copy);
			}
			finally
			{
				if (chain != null)
				{
					((IDisposable)chain).Dispose();
				}
			}
			return result6;
		}

		private pkmnu<bcxzt> StoreServerCertificate(CertificateChain chain)
		{
			// vhiqp and the connection info each get their own zntro() result rather than sharing
			// one chain object.
			this.vhiqp = chain.zntro();
			drrxs connectionInfo = this.tlsConnectionInfo;
			kfstl<moihu> previous = connectionInfo.rnxci;
			// The new moihu combines the new chain with a value derived through wqplh from the
			// previous entry's tiacd, if that entry is present.
			connectionInfo.rnxci = new moihu(wqplh.vfmta<CertificateChain>(wqplh.kmqnm<moihu, kfstl<CertificateChain>>(previous, info => info.tiacd)), chain.zntro());
			return bcxzt.Value;
		}

		private pkmnu<bcxzt> VerifyCertificate(enyib service, fvknb certificateMessage, CertificateChain chain, ivycu options)
		{
			// With no leaf certificate, the log line omits the subject name.
			if (chain.LeafCertificate == null)
			{
				this.jqvgn.tbmai(LogLevel.Debug, "TLS", "Verifying server certificate.");
			}
			else
			{
				this.jqvgn.qdsgh(LogLevel.Debug, "TLS", "Verifying server certificate ('{0}').", chain.LeafCertificate.GetSubjectName());
			}
			TlsCertificateAcceptance tlsCertificateAcceptance = service.cvrkz(chain, options);
			this.jqvgn.qdsgh(LogLevel.Debug, "TLS", "Certificate verification result: {0}.", tlsCertificateAcceptance);
			// Any result other than Accept fails. The error carries a code from bjusw.tlppl and
			// text from CertificateVerifier.tvcum labelled "server".
			if (tlsCertificateAcceptance != TlsCertificateAcceptance.Accept)
			{
				ohuvg result = ohuvg.xrock("ClientWaitForCertificateVerifyState/verifyCertificate - " + buqhy.hzwmp("Validation of Server Certificate failed with: {0}.", tlsCertificateAcceptance), bjusw.tlppl(tlsCertificateAcceptance), CertificateVerifier.tvcum(tlsCertificateAcceptance, "server", chain, options.khkav));
				return result;
			}
			return bcxzt.Value;
		}

		private pkmnu<bcxzt> TryAssociateOcspResponseWithCertificate(fvknb certificateMessage, CertificateChain chain)
		{
			// Looks up the status-request (OCSP) extension on the Certificate message entries.
			kfstl<alioc> statusRequestEntry = certificateMessage.coukm.wikdf().pcznj(hknxx.cucjt);
			pkmnu<bcxzt> result;
			if (statusRequestEntry.cwbhq)
			{
				// When the extension is absent, nothing is attached and verification goes on
				// without OCSP data.
				result = bcxzt.Value;
			}
			else
			{
				bool offered = this.nttii.mfxef().qymgx(hknxx.cucjt);
				// A stapled response the client never asked for is rejected.
				if (!offered && statusRequestEntry.znyfr)
				{
					result = ohuvg.gfgbe("ClientWaitForCertificateVerifyState/tryAssociateOcspResponseWithCertificate - CertificateEntry contains StatusRequest extension (OCSP) but ClientHello did not offer StatusRequest extension.");
				}
				else
				{
					dlzoq statusRequest = statusRequestEntry.mfxef().ippqf<dlzoq>();
					// The extension is present but carries no response.
					if (!statusRequest.mucws)
					{
						result = ohuvg.zncvw("ClientWaitForCertificateVerifyState/tryAssociateOcspResponseWithCertificate - StatusRequest extension does not contain OSCP response.");
					}
					else
					{
						zvdxm ocspResponse = statusRequest.pijof.mfxef();
						// Only a Successful response status is accepted; any other status is
						// reported by name in the error.
						if (ocspResponse.ouptv != OcspResponseStatus.Successful)
						{
							result = ohuvg.zncvw("ClientWaitForCertificateVerifyState/tryAssociateOcspResponseWithCertificate - " + buqhy.hzwmp("OCSP response status is: '{0}'. Expected 'Success' status.", ocspResponse.ouptv));
						}
						else
						{
							// The response is stored on the first chain element.
							chain[0].nguli = ocspResponse;
							result = bcxzt.Value;
						}
					}
				}
			}
			return result;
		}

		private pkmnu<bcxzt> ValidateSignature(CertificateChain chain, msbxb message, supgy<byte> transcriptHash)
		{
			// This guard skips formatting the algorithm name when debug logging is off.
			if (this.jqvgn.lzlde(LogLevel.Debug))
			{
				this.jqvgn.qdsgh(LogLevel.Debug, "TLS", "Verifying server identity (CertificateVerify message with {0} signature).", bjusw.eresl(message.diife));
			}
			// Checks the signature bytes itipc against the leaf certificate's key, using the
			// message's algorithm and the transcript hash.
			if (!this.certificateService.uddtc(chain.LeafCertificate, message.itipc, message.diife, transcriptHash, bhxnk.mjawx))
			{
				ohuvg result = ohuvg.vwfmw("ClientWaitForCertificateVerifyState/validateSignature - Bad Server CertificateVerify.Signature.");
				return result;
			}
			return bcxzt.Value;
		}

		/// <summary>
		/// These constants hold the same texts as the inline error messages above, without the
		/// method prefix.
		/// </summary>
		private const string SignatureAlgorithmNotOfferedMessage = "CertificateVerify signature uses signature algorithm which is not allowed by the ClientHello-SignatureAlgorithms extension.";

		private const string SignatureAlgorithmNotAllowedMessage = "CertificateVerify signature uses signature algorithm which is not allowed by TLS 1.3 protocol.";

		private const string SignatureAlgorithmIncompatibleMessage = "CertificateVerify signature uses signature algorithm which is not compatible with the provided certificate's public key.";

		private const string CertificateValidationFailedMessage = "Validation of Server Certificate failed with: {0}.";

		private const string BadSignatureMessage = "Bad Server CertificateVerify.Signature.";

		private const string CannotBuildChainMessage = "Cannot build valid certificate chain.";

		private const string OcspStatusNotSuccessMessage = "OCSP response status is: '{0}'. Expected 'Success' status.";

		private const string MissingOcspResponseMessage = "StatusRequest extension does not contain OSCP response.";

		private const string UnexpectedStatusRequestMessage = "CertificateEntry contains StatusRequest extension (OCSP) but ClientHello did not offer StatusRequest extension.";

		/// <summary>
		/// Used for the algorithm checks, chain building, certificate verification and signature
		/// checking.
		/// </summary>
		private readonly enyib certificateService;

		/// <summary>
		/// Receives the updated cipher and the server certificate information.
		/// </summary>
		private readonly drrxs tlsConnectionInfo;
	}
}
