/*
 * Picks a client certificate chain for a TLS certificate request from a fixed set of certificates,
 * and hands the request to another handler when none fits. Request puts the certificates in a
 * temporary store and runs FindChain twice: first it requires client-authentication validity, then
 * it requires only a private key. Certificates fit for client authentication are therefore
 * preferred.
 */
using System.Collections.Generic;
using System.Linq;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace axqwa
{
    /// <summary>
    /// Default certificate request handler. Selects the first matching certificate from the given certificates,
    /// preferring the ones valid for client authentication.
    /// When there is no match, it fallbacks to the specified implementation or to <see cref="CertificateRequestHandler.NoCertificate"/>.
    /// </summary>
    internal class hztpp : ICertificateRequestHandler
    {
        readonly List<Certificate> certificates;
        readonly ICertificateRequestHandler fallback;

        public hztpp(CertificateCollection certificates, ICertificateRequestHandler fallback)
        {
            // The copy keeps the caller's order, which FindChain uses to choose among matches, and
            // it is a separate list from the passed collection.
            this.certificates = new List<Certificate>(certificates);
            // A null fallback is replaced by NoCertificate, so Request never calls through a null
            // handler.
            this.fallback = fallback ?? CertificateRequestHandler.NoCertificate;
        }

        public CertificateChain Request(TlsSocket socket, DistinguishedName[] issuers)
        {
            using (var certStore = CertificateStore.zluss(this.certificates))
            {
                CertificateChain result = FindChain(certStore, issuers, CertificateFindOptions.ValidForClientAuthentication
                                                                    | CertificateFindOptions.HasPrivateKey
                                                                    | CertificateFindOptions.IncludeChain);
                if (result == (null))
                {
                    result = FindChain(certStore, issuers, CertificateFindOptions.HasPrivateKey
                                                       | CertificateFindOptions.IncludeChain);
                }

                if (result != null)
                {
                    return result;
                }
            }

            // Reached only when both searches returned null, after the temporary store has been
            // disposed.
            return this.fallback.Request(socket, issuers);
        }

        private CertificateChain FindChain(CertificateStore certStore, DistinguishedName[] issuers, CertificateFindOptions options)
        {
            Certificate[] matching;

            // Null or empty issuers mean no issuer filter is applied to the search.
            if ((issuers != null) && (issuers.Length > 0))
            {
                matching = certStore.FindCertificates(issuers, options);
            }
            else
            {
                matching = certStore.FindCertificates(options);
            }

            if ((matching != (null)) && (matching.Length > 0))
            {
                // The chosen certificate is the first one in the constructor's order whose
                // thumbprint matches any found certificate, not the first one the store returned.
                // For example, with list [A, B] and matches [B, A], the chain is built from A.
                return CertificateChain.BuildFrom(
                    certificates.First(x => matching.Any(m => m.Thumbprint == x.Thumbprint)));
            }

            return null;
        }
    }
}
