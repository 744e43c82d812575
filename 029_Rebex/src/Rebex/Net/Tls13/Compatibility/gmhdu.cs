/*
 * Connects a TlsSocket and its TlsParameters to the ozjev certificate callbacks. It requests a
 * chain through CertificateRequestHandler, picks one of several chains by signature scheme,
 * verifies a peer chain through CertificateVerifier and lists acceptable authorities. Both objects
 * are required and fixed at construction, and every callback reads tlsParameters.
 */
using System;
using System.Linq;
using Rebex.Security.Certificates;

namespace Rebex.Net.Tls13.Compatibility
{
    internal class gmhdu : ozjev
    {
        private readonly Rebex.Net.TlsSocket tlsSocket;
        private readonly TlsParameters tlsParameters;

        public gmhdu(Rebex.Net.TlsSocket socket, TlsParameters parameters)
        {
            if (socket == null)
            {
                throw new ArgumentNullException(nameof(socket));
            }

            if (parameters == null)
            {
                throw new ArgumentNullException(nameof(parameters));
            }

            tlsSocket = socket;
            tlsParameters = parameters;
        }

        /// <summary>
        /// A null handler result, or one without a leaf certificate, is reported as
        /// ugmod&lt;CertificateChain&gt;.jjkjs instead of being returned.
        /// </summary>
        public override ugmod<CertificateChain> wjmqy(cvgth<DistinguishedName> certificateAuthorities)
        {
            var tls13CertificateChainRequestResult = tlsParameters.CertificateRequestHandler.Request(tlsSocket, certificateAuthorities.xgotk());
            if (tls13CertificateChainRequestResult?.LeafCertificate != null)
            {
                return tls13CertificateChainRequestResult;
            }

            return ugmod<CertificateChain>.jjkjs;
        }

        /// <summary>
        /// Delegates to the inherited znijv, using tlsParameters.aktxk.
        /// </summary>
        public override cvgth<pcizn> otdks(CertificateChain certificateChain)
        {
            return znijv(certificateChain, tlsParameters.aktxk);
        }

        /// <summary>
        /// The chains are first handed to tlsParameters.ddrvc. They are then narrowed to non-null
        /// chains with a leaf whose ozjev.rzgpa schemes overlap schemes. Three passes follow, each
        /// in candidate order: a chain whose every certificate passes IsValid, then a chain whose
        /// leaf alone passes, then a chain whose leaf scheme from ozjev.jxjbj is non-default and
        /// not flagged by ozjev.mqzoi. Example: with A (valid leaf, disallowed issuer) ahead of B
        /// (all valid), the first pass returns B.
        /// </summary>
        public override ugmod<CertificateChain> oqfks(cvgth<CertificateChain> certificateChains, cvgth<algat> schemes, cvgth<algat> allowedClientSchemes)
        {
            tlsParameters.ddrvc(certificateChains.xgotk());
            var candidateChains = certificateChains.Where(cc => cc != null && cc.LeafCertificate != null && ozjev.rzgpa(cc.LeafCertificate, false).Intersect(schemes).Any()).ToArray();
            if (candidateChains.Length == 0)
            {
                return ugmod<CertificateChain>.jjkjs;
            }
            foreach (var certificateChain in candidateChains)
            {
                bool hasValidCertificates = true;
                // The loop stops at the first failing certificate, and hasValidCertificates then
                // stays false.
                for (int i = 0; hasValidCertificates && i < certificateChain.Count; ++i)
                {
                    if (!IsValid(certificateChain, i, allowedClientSchemes))
                    {
                        hasValidCertificates = false;
                    }
                }

                if (hasValidCertificates)
                {
                    return certificateChain;
                }
            }

            // Reached only when no candidate is valid throughout, so here only the leaf at index 0
            // is checked.
            foreach (var certificateChain in candidateChains)
            {
                if (IsValid(certificateChain, 0, allowedClientSchemes))
                {
                    return certificateChain;
                }
            }

            // Last resort: the leaf scheme need not appear in allowedClientSchemes, only be
            // non-default and not flagged by ozjev.mqzoi.
            foreach (var certificateChain in candidateChains)
            {
                algat certificateScheme = ozjev.jxjbj(certificateChain, 0);
                if (certificateScheme != default && !ozjev.mqzoi(certificateScheme))
                {
                    return certificateChain;
                }
            }

            return ugmod<CertificateChain>.jjkjs;
        }

        /// <summary>
        /// A certificate whose qiiam is set passes without a scheme check. Any other certificate
        /// needs a non-default scheme that allowedClientSchemes.balmg accepts.
        /// </summary>
        private static bool IsValid(CertificateChain certificateChain, int index, cvgth<algat> allowedClientSchemes)
        {
            if (certificateChain[index].qiiam)
            {
                return true;
            }

            algat scheme = ozjev.jxjbj(certificateChain, index);
            return scheme != default && allowedClientSchemes.balmg(scheme);
        }

        /// <summary>
        /// zlyfy runs first. A hostname whose kxrqe is false reaches the verifier as a null server
        /// name.
        /// </summary>
        public override TlsCertificateAcceptance kbbkj(CertificateChain certificateChain, xnmmd hostname)
        {
            zlyfy();
            string serverName = hostname.kxrqe ? (string)hostname : null;
            return tlsParameters.CertificateVerifier.Verify(tlsSocket, serverName, certificateChain);
        }

        /// <summary>
        /// zlyfy runs before the authority list is taken from tlsParameters.lfogp.
        /// </summary>
        public override cvgth<DistinguishedName> txepv(xnmmd context)
        {
            zlyfy();
            return tlsParameters.lfogp();
        }
    }
}
