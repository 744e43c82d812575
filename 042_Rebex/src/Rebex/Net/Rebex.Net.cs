/*
 * Remembers the last accepted server certificate, so a repeat of that exact leaf is accepted
 * without another check. For any other certificate, the first answer comes from, in order: the
 * owner's SslAcceptAllCertificates setting; a ValidationEventArgs passed to owner.PY when owner.HY
 * is true; then the inner verifier or, if that is null, the owner's SslServerCertificateVerifier.
 */
namespace Rebex.Net
{
    internal class CachingCertificateVerifier : ICertificateVerifier
    {
        private readonly IZ owner;

        private readonly ICertificateVerifier innerVerifier;

        private string acceptedCertificate;

        public CachingCertificateVerifier(IZ owner, ICertificateVerifier innerVerifier)
        {
            this.owner = owner;
            this.innerVerifier = innerVerifier;
        }

        public TlsCertificateAcceptance Verify(TlsSocket socket, string commonName, Rebex.Security.Certificates.CertificateChain certificateChain)
        {
            // The leaf's raw bytes become dash-separated hex pairs, e.g. bytes 0x30 0x82 give
            // "30-82". This string is the cache key, so only a byte-identical leaf hits the cache.
            string text = System.BitConverter.ToString(certificateChain.LeafCertificate.GetRawCertData());
            System.Nullable<TlsCertificateAcceptance> value;
            if (this.acceptedCertificate != null && this.acceptedCertificate == text)
            {
                return TlsCertificateAcceptance.Accept;
            }
            // Accept-all takes precedence over both the event and the verifiers.
            if (this.owner.BY.SslAcceptAllCertificates)
            {
                value = TlsCertificateAcceptance.Accept;
            }
            else if (this.owner.HY)
            {
                CachingCertificateVerifier.ValidationEventArgs eventArgs = new CachingCertificateVerifier.ValidationEventArgs(socket, commonName, certificateChain);
                this.owner.PY(eventArgs);
                value = eventArgs.AcceptanceResult;
            }
            else
            {
                value = default(System.Nullable<TlsCertificateAcceptance>);
            }
            // No decision yet means either both earlier paths were off or the event left Result
            // null; a verifier then decides.
            if (!value.HasValue)
            {
                if (this.innerVerifier != null)
                {
                    value = new System.Nullable<TlsCertificateAcceptance>(this.innerVerifier.Verify(socket, commonName, certificateChain));
                }
                else
                {
                    value = new System.Nullable<TlsCertificateAcceptance>(this.owner.BY.SslServerCertificateVerifier.Verify(socket, commonName, certificateChain));
                }
            }
            // Only Accept is stored. A rejection leaves the earlier entry in place, and a newly
            // accepted certificate replaces it.
            if (value.Value == TlsCertificateAcceptance.Accept)
            {
                this.acceptedCertificate = text;
            }
            return value.Value;
        }

        private class ValidationEventArgs : SslCertificateValidationEventArgs
        {
            /// <summary>
            /// Lets the outer class read the event's Result after owner.PY; null means no decision.
            /// </summary>
            public System.Nullable<TlsCertificateAcceptance> AcceptanceResult
            {
                get
                {
                    return base.Result;
                }
            }

            public ValidationEventArgs(TlsSocket socket, string commonName, Rebex.Security.Certificates.CertificateChain certificateChain) : base(socket, commonName, certificateChain)
            {
            }
        }
    }
}
