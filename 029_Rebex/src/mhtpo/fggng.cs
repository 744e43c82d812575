/*
 * Handles the client's CertificateVerify message (igtth) in the TLS handshake. The signature
 * scheme is checked against the scheme list the server offered. A chain is built from the last
 * received yjtgy certificate list and checked against the allowed signature algorithms, and the
 * verify signature is checked. The verified chain is then stored on this state and on the shared
 * connection info, and the state moves to sczib.acgvh. Every check reports its failure as an smvsw
 * result rather than by throwing.
 */
using System;
using System.Linq;

namespace mhtpo
{
	internal class fggng : rckhr {
		private readonly iloyc certService;

		private readonly wywjh connectionInfo;

		private const string DisallowedAlgorithmMessage = "Client certificate signature uses signature algorithm which is not allowed by the CertificateRequest-SignatureAlgorithms extension.";

		private const string ValidationFailedFormat = "Validation of Client Certificate failed with: {0}.";

		private const string BadSignatureMessage = "Bad Client CertificateVerify.Signature.";

		private const string ChainBuildFailedMessage = "Cannot build valid certificate chain.";

		public fggng(qxhtf handshakeConnectionStateFactory, ndolx messageSerializer, rckhr previousState, iloyc certificateService, wywjh tlsConnectionInfo)
			: base(handshakeConnectionStateFactory, messageSerializer, previousState, sczib.wpyeu) {
			// Only the connection info is null-checked, because StoreClientCertificate writes into
			// it; certificateService is stored as given.
			if (tlsConnectionInfo == null) {
				throw new ArgumentNullException("tlsConnectionInfo");
			}
			certService = certificateService;
			connectionInfo = tlsConnectionInfo;
		}

		protected override prmsi<vcrhb> yfnxt(igtth verify) {
			// Steps run in a fixed order: scheme check, chain verification, bgvps on the message,
			// chain storage, then creation of the sczib.acgvh state from the factory.
			// VerifyClientCertificate and bgvps receive the original verify message, not the value
			// passed through the chain.
			return CheckSignatureScheme(verify).towlu((igtth checkedVerify) => VerifyClientCertificate(verify), (igtth checkedVerify, iwqnt chain) => new ffiie<igtth, iwqnt>(checkedVerify, chain)).towlu((ffiie<igtth, iwqnt> pair) => bgvps(verify), (ffiie<igtth, iwqnt> pair, bqney state) => new ozyol<ffiie<igtth, iwqnt>, bqney>(pair, state)).towlu((ozyol<ffiie<igtth, iwqnt>, bqney> pair) => StoreClientCertificate(pair.hbmgx.ppoxb), (ozyol<ffiie<igtth, iwqnt>, bqney> pair, qdonz done) => new dibjl<ozyol<ffiie<igtth, iwqnt>, bqney>, qdonz>(pair, done)).wnoyj((dibjl<ozyol<ffiie<igtth, iwqnt>, bqney>, qdonz> pair) => new cwfts<dibjl<ozyol<ffiie<igtth, iwqnt>, bqney>, qdonz>, gkrvr>(pair, sijhv.emgrt(this, sczib.acgvh, zqqfa)))
				.wnoyj((cwfts<dibjl<ozyol<ffiie<igtth, iwqnt>, bqney>, qdonz>, gkrvr> pair) => new vcrhb(pair.krpci));
		}

		private prmsi<qdonz> StoreClientCertificate(iwqnt chain)
		{
			// fbdqs and the new utrii are each given their own tebte() result of the chain.
			fbdqs = chain.tebte();
			// The mrymf value of the current fwhsy is carried over into the replacement through
			// qxjqa.cuwge and qxjqa.wofon.
			connectionInfo.fwhsy = new utrii(chain.tebte(), qxjqa.wofon(qxjqa.cuwge(connectionInfo.fwhsy, (utrii info) => info.mrymf)));
			return qdonz.heymb;
		}

		private prmsi<iwqnt> VerifyClientCertificate(igtth verify) {
			// Last() uses the most recent certificate message; Enumerable.Last throws if none has
			// been recorded.
			yjtgy next = njwwr<yjtgy>().Last();
			gkzww<iwqnt> next2 = certService.zwqhs(next.fhgxc);
			if (next2.hmwka) {
				return smvsw.zxrev("Cannot build valid certificate chain.");
			}
			iwqnt chain = next2.dfxyi();
			try {
				// The algorithm check runs before the signature check. The method returns
				// chain.tebte() instead of chain because chain is disposed in the finally block
				// when the method exits.
				return CheckSignatureAlgorithms(certService, chain).towlu((qdonz done) => CheckVerifySignature(chain, verify), (qdonz first, qdonz second) => new wfmbr<qdonz, qdonz>(first, second)).wnoyj((wfmbr<qdonz, qdonz> pair) => chain.tebte());
			} finally {
				if (chain != null) {
					((IDisposable)chain).Dispose();
				}
			}
		}

		private prmsi<qdonz> CheckSignatureAlgorithms(iloyc service, iwqnt chain) {
			if ((object)chain.eyfpy != null)
			{
				kvggn.oqrqg(uteji, mfdlu.Debug, "TLS", "cli-req-ext: supported algorithms: {0}", chain.eyfpy.pacsk());
			}
			else
			{
				uteji.ampao(mfdlu.Debug, "TLS", "cli-req-ext: no supported algorithms specified.");
			}
			// Any result from pqasw other than default(tupot) counts as a disallowed algorithm.
			tupot tupot2 = service.pqasw(chain, default(whwts));
			kvggn.oqrqg(uteji, mfdlu.Debug, "TLS", "cli-req-ext: certchain algorithm test result: {0}", tupot2);
			if (tupot2 != default(tupot))
			{
				// The message joins the fixed text with the formatted pqasw result. The same
				// result is passed to emwkh.mtlqn and to xbhli.nzhgp together with the chain.
				return smvsw.joruc("Client certificate signature uses signature algorithm which is not allowed by the CertificateRequest-SignatureAlgorithms extension." + ecorg.mxocm("Validation of Client Certificate failed with: {0}.", tupot2), emwkh.mtlqn(tupot2), xbhli.nzhgp(tupot2, "x-signature-algorithms", chain, null));
			}
			return qdonz.heymb;
		}

		private prmsi<qdonz> CheckVerifySignature(iwqnt chain, igtth verify) {
			// The thumbprint is only formatted when Debug logging is enabled.
			if (kvggn.eyvmh(uteji, mfdlu.Debug)) {
				kvggn.oqrqg(uteji, mfdlu.Debug, "TLS", "cli-cert-sign-leaf: thumbprint {0}.", emwkh.qtkkp(verify.umabg));
			}
			// The signature is checked with the chain's eyfpy, the message's iwieg and umabg, and
			// the xdoih value from wsdsb.
			if (!certService.gmbuj(chain.eyfpy, verify.iwieg, verify.umabg, wsdsb.dfxyi().xdoih, liehy.xcwkf)) {
				return smvsw.rlokc("Bad Client CertificateVerify.Signature.");
			}
			return qdonz.heymb;
		}

		private prmsi<igtth> CheckSignatureScheme(igtth verify) {
			// This finds the wnvty message extension whose slrws is wduwb.awuhv and reads its
			// scheme list.
			vboaz algorithms = this.gryqn<wnvty>().dfxyi().oeial.iekuc((bekqw extension) => extension.slrws == wduwb.awuhv).kzrzp<vboaz>();
			// The check fails when kszlk holds for "umabg differs from the algorithm" over the
			// offered list wwkcu.
			if (algorithms.wwkcu.kszlk((zsiev algorithm) => verify.umabg != algorithm)) {
				return smvsw.xvlhe("x-ssl-leaf-empty-cert");
			}
			return verify;
		}
	}
}
