/*
 * Fills in the base hooks from TlsParameters and the TlsSocket. The CertificateRequestHandler
 * supplies a chain when one is requested, cxzgn ranks candidate chains against the given key and
 * signature algorithm lists, and CertificateVerifier decides whether a received chain is accepted.
 * The chain mode for outgoing certificates comes from parameters.bolqt.
 */
namespace idwzl {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Rebex.Net;
    using Rebex.Net.Tls13;
    using Rebex.Security.Certificates;

    // client side
    internal class nsusn : fafsh {
        private readonly TlsSocket socket;
        private readonly TlsParameters parameters;

        /// <summary>
        /// Both arguments are required and are kept for the object's lifetime.
        /// </summary>
        public nsusn(TlsSocket socket, TlsParameters parameters)
        {
            if (socket == null) {
                throw new ArgumentNullException("socket");
            }
            if (parameters == null) {
                throw new ArgumentNullException("parameters");
            }
            this.socket = socket;
            this.parameters = parameters;
        }

        public override kfstl<CertificateChain> phgac(supgy<DistinguishedName> issuers) {
            // A returned chain without a leaf certificate is treated the same as null.
            var chain = parameters.CertificateRequestHandler.Request(socket, issuers.xysmw());
            if (chain != null && chain.LeafCertificate != null) {
                // save non-null chain returned by handler
                return (kfstl<CertificateChain>)chain;
            }
            // null means no certificate is sent
            return kfstl<CertificateChain>.oacfq;
        }

        public override supgy<dqxzw> uqdlj(CertificateChain chain) { // throws Tls13Exception
            return kipzg(chain, parameters.bolqt);
        }

        public override kfstl<CertificateChain> cxzgn(supgy<CertificateChain> candidates, supgy<gxwsi> keyAlgorithms, supgy<gxwsi> signatureAlgorithms) {
            // The full candidate list is handed to parameters.aizeo before any filtering.
            parameters.aizeo((supgy<CertificateChain>)candidates.xysmw());
            // Keeps non-null chains whose leaf key can use at least one of keyAlgorithms. hwytv is
            // called with false, so unsupported leaf keys are skipped rather than thrown.
            var chains = ((IEnumerable<CertificateChain>)candidates).Where(c => c != null && c.LeafCertificate != null && hwytv(c.LeafCertificate, false).Intersect((IEnumerable<gxwsi>)keyAlgorithms).Any()).ToArray();
            if (chains.Length == 0) {
                return kfstl<CertificateChain>.oacfq;
            }

            // prefer a chain that matches signatures exactly as listed in the server "signatureAlgorithms" extension
            foreach (var chain in chains) {
                bool ok = true;
                // A chain passes only if every certificate, including the last, is accepted by
                // IsSignatureAccepted.
                for (int x = 0; ok && x < chain.Count; x++)
                    if (!IsSignatureAccepted(chain, x, signatureAlgorithms)) {
                        ok = false;
                    }

				if (ok) {
					return (kfstl<CertificateChain>)chain;
				}
			}

			// next preferrence goes to chains partially matching (signed by acceptable algorithms)
			foreach (var chain in chains) {
				if (IsSignatureAccepted(chain, 0, signatureAlgorithms)) {
					return (kfstl<CertificateChain>)chain;
				}
			}

			// finally, any chain will do if it is signed by a known algorithm other than SHA-1
			foreach (var chain in chains) {
				var schemes = biyco(chain, 0);
				if (schemes != default(gxwsi) && !nbnzm(schemes)) {
					return (kfstl<CertificateChain>)chain;
				}
			}
			return kfstl<CertificateChain>.oacfq;
		}

		/// <summary>
		/// Certificates with gwuad set are accepted without checking. Otherwise biyco must identify
		/// the scheme and signatureAlgorithms must contain it.
		/// </summary>
		private static bool IsSignatureAccepted(CertificateChain chain, int index, supgy<gxwsi> signatureAlgorithms) {
			if (chain[index].gwuad) {
				return true;
			}
			var algorithm = biyco(chain, index);
			return algorithm != default(gxwsi) && signatureAlgorithms.bjswj(algorithm);
		}

		public override TlsCertificateAcceptance cvrkz(CertificateChain chain, ivycu serverName) {
            zehvv();
            // hostname is null when sglms is false, so the verifier receives no host name.
            var hostname = serverName.sglms ? (string)serverName : null;
            return parameters.CertificateVerifier.Verify(socket, hostname, chain);
        }

		public override supgy<DistinguishedName> ijblz(ivycu serverName) {
			zehvv();
			// serverName is not used; the list always comes from parameters.qolwx.
			return (supgy<DistinguishedName>)parameters.qolwx();
		}
	}
}
