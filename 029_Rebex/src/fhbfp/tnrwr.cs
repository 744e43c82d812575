/*
 * Handles a client's CertificateVerify message on the server side. validateMessage first checks
 * that the message's signature algorithm is listed in the crmfn request. parseCertificate then
 * builds a chain from the last agmaq certificate message, verifies that chain and checks the
 * signature. After pxcec, the chain is recorded in lyici and in connectionInfo, and a state for
 * qdjwr.pcjyb becomes next. Each rejection is returned as an lcfqq result whose text matches one
 * of the constants.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace fhbfp
{
	/// <summary>
	/// State which waits for the Client Certificate Verify messages.
	/// </summary>
	internal class tnrwr : wlsfq
	{
		private const string SignatureAlgorithmNotAllowed = "Client certificate signature uses signature algorithm which is not allowed by the CertificateRequest-SignatureAlgorithms extension.";
		private const string ValidationFailedFormat = "Validation of Client Certificate failed with: {0}.";
		private const string BadSignature = "Bad Client CertificateVerify.Signature.";
		private const string CannotBuildChain = "Cannot build valid certificate chain.";

		/// <summary>
		/// Builds chains with rnufn, judges them with vvexd and checks signatures with jnase.
		/// </summary>
		private readonly ibvlq certificateService;
		/// <summary>
		/// Written by updateConnectionInfo once the signature has been verified.
		/// </summary>
		private readonly ahqlx connectionInfo;

		public tnrwr(qcbiy handshakeConnectionStateFactory, ivomw messageSerializer, wlsfq previousState, ibvlq certificateService, ahqlx tlsConnectionInfo)
			: base(handshakeConnectionStateFactory, messageSerializer, previousState, qdjwr.fkzaw)
		{
			// updateConnectionInfo writes into this object, so a null is rejected at construction.
			if (tlsConnectionInfo == null) throw new ArgumentNullException("tlsConnectionInfo");
			this.certificateService = certificateService;
			this.connectionInfo = tlsConnectionInfo;
		}

		protected override jkzgq<faldo> nvdat(tzclw message)
		{
			// The steps run in order: message check, chain build and verification, pxcec, then
			// connection update. The update uses step.uzell.fvtzg, the chain from the innermost
			// pair.
			return zqtpm.txskd(zqtpm.txskd(zqtpm.enjom(zqtpm.enjom(zqtpm.enjom(validateMessage(message), _ => parseCertificate(message), (first, second) => new qpouy<tzclw, CertificateChain>(first, second)), _ => pxcec(message), (first, second) => new ucvol<qpouy<tzclw, CertificateChain>, olgyb>(first, second)), step => updateConnectionInfo(step.uzell.fvtzg), (first, second) => new xdqwc<ucvol<qpouy<tzclw, CertificateChain>, olgyb>, dduwn>(first, second)), step => new ndjzu<xdqwc<ucvol<qpouy<tzclw, CertificateChain>, olgyb>, dduwn>, icxvt>(step, lfuvg.dcrpk(this, qdjwr.pcjyb, weybc))), step => new faldo(step.mzpqx));
		}

		private jkzgq<dduwn> updateConnectionInfo(CertificateChain chain)
		{
			lyici = (brdwg<CertificateChain>)chain.imevx();
			// The new obglj gets its own chain.imevx() result and keeps the ohqsl taken from the
			// previous xlgqy.
			connectionInfo.xlgqy = new obglj((brdwg<CertificateChain>)chain.imevx(), iapqh.poekp(iapqh.ylbbg(connectionInfo.xlgqy, info => info.ohqsl)));
			return dduwn.atgxi;
		}

		private jkzgq<CertificateChain> parseCertificate(tzclw message)
		{
			// Uses the most recent agmaq message. Enumerable.Last throws when none has been
			// recorded.
			var clientCertificate = jilhy<agmaq>().Last<agmaq>();

			var chainResult = certificateService.rnufn(clientCertificate.uvrfk);
			// When lcgko is set, no chain can be taken from chainResult, so the message is
			// rejected.
			if (chainResult.lcgko)
			{
				return lcfqq.bslgg("ServerWaitForCertificateVerifyState/parseCertificate - Cannot build valid certificate chain.");
			}

			// The chain is disposed when this block ends, so the value passed on is chain.imevx(),
			// not chain itself.
			using (var chain = chainResult.kyopb())
			{
				// The certificate is verified before the signature is checked against the same
				// chain's leaf.
				return zqtpm.txskd(zqtpm.txskd(zqtpm.enjom(verifyCertificate(certificateService, chain), (checkResult => validateSignature(chain, message)), (first, second) => new tmexk<dduwn, dduwn>(first, second)), results => new urlki<tmexk<dduwn, dduwn>, CertificateChain>(results, chain.imevx())), item => item.etdak);
			}
		}

		private jkzgq<dduwn> verifyCertificate(ibvlq service, CertificateChain chain)
		{
			var leafCertificate = chain.LeafCertificate;
			// A chain without a leaf is still verified; only the log line drops the subject name.
			if (leafCertificate == null)
			{
				kyjyz.kxbiy(LogLevel.Info, "TLS", "Verifying client certificate.");
			}
			else
			{
				nnxmt.lleox(kyjyz, LogLevel.Info, "TLS", "Verifying client certificate ('{0}').", chain.LeafCertificate.GetSubjectName());
			}

			var acceptance = service.vvexd(chain, default(qllwk));

			nnxmt.lleox(kyjyz, LogLevel.Info, "TLS", "Certificate verification result: {0}.", acceptance);

			// Any non-zero vvexd result fails, and that value is formatted into
			// ValidationFailedFormat.
			if (acceptance != 0)
			{
				return lcfqq.tossm("ServerWaitForCertificateVerifyState/verifyCertificate - " + cbqpp.yyekc(ValidationFailedFormat, acceptance),
					togol.zyryc(acceptance), CertificateVerifier.lznlv(acceptance, "client", chain, null));
			}
			return dduwn.atgxi;
		}

		private jkzgq<dduwn> validateSignature(CertificateChain chain, tzclw message)
		{
			// The guard skips computing the algorithm name when Info logging is off.
			if (nnxmt.kdpjc(kyjyz, LogLevel.Info))
			{
				nnxmt.lleox(kyjyz, LogLevel.Info, "TLS", "Verifying client identity (CertificateVerify message with {0} signature).", togol.aobtj(message.aekqr));
			}

			// The signature is checked with the leaf certificate, the signature bytes tzeem, the
			// algorithm aekqr and the dtdyo value from odhok.
			var isValid = certificateService.jnase(chain.LeafCertificate, message.tzeem, message.aekqr, odhok.kyopb().dtdyo, pfisp.hrrlk);
			if (!isValid)
			{
				return lcfqq.kzbvi("ServerWaitForCertificateVerifyState/validateSignature - Bad Client CertificateVerify.Signature.");
			}
			return dduwn.atgxi;
		}

		private jkzgq<tzclw> validateMessage(tzclw message)
		{
			crmfn request = hybad<crmfn>().kyopb();
			// Selects the request extension whose corot is ejzli.qurxt and casts it to mfhag.
			mfhag extension = request.rpyva.tqosd(item => item.corot == ejzli.qurxt).nygbd<mfhag>();
			// Fails if no allowed algorithm matches the one used.
			if (!extension.boaxz.azzpy(algorithm => message.aekqr == algorithm))
			{
				return lcfqq.rhesx("ServerWaitForCertificateVerifyState/validateMessage - Client certificate signature uses signature algorithm which is not allowed by the CertificateRequest-SignatureAlgorithms extension.");
			}
			return message;
		}
	}
}
