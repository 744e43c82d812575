/*
 * Decides whether a TLS peer certificate chain is accepted, and remembers the last accepted leaf
 * certificate so an identical one is accepted again without checks. The decision comes, in order,
 * from an accept-all setting or from a validation event raised through the owning object when its
 * bhhof flag is set. Failing those, it comes from a verifier: the one given to the constructor,
 * else the configured one. The default verifier runs built-in validation with strict or normal
 * key-usage rules.
 */
using System;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace axqwa
{
    /// <summary>
    /// Certificate verification.
    /// </summary>
    internal class snnrs : ICertificateVerifier
    {
        readonly eofod ssh;
        readonly ICertificateVerifier customVerifier;
        string lastAcceptedCertificate;     // raw data of the last accepted certificate

        public snnrs(eofod ssh, ICertificateVerifier verifier)
        {
            this.ssh = ssh;
            this.customVerifier = verifier;
        }

        public TlsCertificateAcceptance Verify(TlsSocket socket, string commonName, CertificateChain certificateChain)
        {
            // This is the hyphen-separated hex of the whole raw leaf certificate, not a hash, and
            // it serves as the cache key.
            string thumbprint =
                BitConverter.ToString(certificateChain.LeafCertificate.GetRawCertData());

            if (this.lastAcceptedCertificate != null && this.lastAcceptedCertificate == thumbprint)
            {
                // do not verify again
                return TlsCertificateAcceptance.Accept;
            }

            System.Nullable<TlsCertificateAcceptance> acceptance = default;

            var sslSettings = ssh.nocrq;
            var options = sslSettings.SslServerCertificateValidationOptions;

            // Only client-side sockets get this placeholder. It is checked again at the end so
            // that a name mismatch is reported as an unknown server name.
            if (commonName == null && socket.Entity == TlsConnectionEnd.Client)
            {
                // just in case of a possible problem
                commonName = "<unknown>";
            }

            if (sslSettings.SslAcceptAllCertificates)
            {
                acceptance = (TlsCertificateAcceptance.Accept);
            }
            else if (this.ssh.bhhof)
            {
                var e = new SslCertificateValidationEventArgs2(socket, commonName, certificateChain, options);
                this.ssh.xfpdh(e);
                // If the handler left Result unset (null), the verifier path below still runs.
                acceptance = e.Acceptance;
            }

            TlsCertificateAcceptance result;

            if (acceptance.HasValue)
            {
                result = acceptance.Value;
            }
            else
            {
                ICertificateVerifier verifier = this.customVerifier ?? sslSettings.SslServerCertificateVerifier;

                if (verifier == CertificateVerifier.Default)   // use framework verification
                {
                    udgmx rules = sslSettings.SslStrictKeyUsageValidation ? udgmx.Strict : udgmx.Normal;
                    result = CertificateVerifier.edxbd(socket, commonName, certificateChain, options, rules);
                }
                else       // use given verification
                {
                    result = verifier.Verify(socket, commonName, certificateChain);
                }
            }

            // Only Accept updates the cache, so a rejected chain leaves the previously accepted
            // value in place.
            if (result == TlsCertificateAcceptance.Accept)
            {
                this.lastAcceptedCertificate = thumbprint;
            }
            else if (result == TlsCertificateAcceptance.CommonNameMismatch && commonName == "<unknown>")
            {
                result = TlsCertificateAcceptance.UnknownServerName;
            }

            return result;
        }

        class SslCertificateValidationEventArgs2 : SslCertificateValidationEventArgs
        {
            public SslCertificateValidationEventArgs2(TlsSocket tlsSocket, string host, CertificateChain e, ValidationOptions options)
                : base(tlsSocket, host, e)
            {
                this.Options = options;
            }

            /// <summary>
            /// Exposes the base Result as nullable so Verify can tell an unset result from a
            /// handler's decision.
            /// </summary>
            public System.Nullable<TlsCertificateAcceptance> Acceptance => Result;
        }
    }
}
