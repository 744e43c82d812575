/*
 * Decides whether to accept a TLS server certificate, remembering the last accepted leaf
 * certificate so a repeat of it is accepted at once. Otherwise the handler's accept-all option
 * wins. Next comes the handler's own validation event. If neither gives a decision, the check goes
 * to the wrapped verifier or, when none was given, to the verifier in the handler's SSL options.
 */
using System;

using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using System.Net.Sockets;

namespace Pop3Internal
{
    /// <summary>
    /// This is the default implementation of ICertificateVerifier interface.
    /// Do NOT use this class in code other that protocol implementation!
    /// </summary>
    internal class CertificateVerifierWrapper : ICertificateVerifier
    {
        /// <summary>
        /// Inner class exposing the validation result.
        /// </summary>
        private class CertificateValidationArgs : SslCertificateValidationEventArgs
        {
            /// <summary>
            /// Hides the base Result with a public nullable getter, so Verify can treat null as
            /// "handler gave no decision" and fall through to a verifier.
            /// </summary>
            public new TlsCertificateAcceptance? Result
            {
                get
                {
                    return base.Result;
                }
            }

            /// <summary>
            /// Create a new SslCertificateValidationEventArgs instance.
            /// </summary>
            /// <param name="socket"></param>
            /// <param name="commonName"></param>
            /// <param name="certificateChain"></param>
            public CertificateValidationArgs(
                TlsSocket socket,
                string commonName,
                CertificateChain certificateChain
            ) : base(socket, commonName, certificateChain)
            {
            }
        }

        private readonly ICertificateHandler handler;
        private readonly ICertificateVerifier originalVerifier;

        /// <summary>
        /// Hyphen-separated hex text of the last accepted leaf certificate; it holds a single
        /// entry, replaced on each acceptance and left as is after a rejection.
        /// </summary>
        private string acceptedCertificate;

        public CertificateVerifierWrapper(ICertificateHandler ftp, ICertificateVerifier originalVerifier)
        {
            this.handler = ftp;
            this.originalVerifier = originalVerifier;
        }

        public TlsCertificateAcceptance Verify(TlsSocket socket, string commonName, CertificateChain certificateChain)
        {
            string rawData = 
                BitConverter.ToString(certificateChain.LeafCertificate.GetRawCertData());

            // A leaf identical to the last accepted one skips every check below.
            if (this.acceptedCertificate != null && this.acceptedCertificate == rawData)
                return TlsCertificateAcceptance.Accept;

            TlsCertificateAcceptance? retVal =
                null;

            if (this.handler.SslOptions.SslAcceptAllCertificates)
                retVal = TlsCertificateAcceptance.Accept;
            else if (this.handler.ValidateCertificates)
            {
                CertificateValidationArgs ev = new CertificateValidationArgs(socket, commonName, certificateChain);

                this.handler.ValidateCertificate(ev);

                retVal = ev.Result;
            }

            // Reached when accept-all is off and validation is off or the handler left Result
            // null.
            if (retVal == null)
            {
                if (this.originalVerifier != null)
                    retVal = this.originalVerifier.Verify(socket, commonName, certificateChain);
                else
                    retVal = this.handler.SslOptions.SslServerCertificateVerifier.Verify(socket, commonName, certificateChain);
            }

            // Only an Accept is cached; retVal cannot be null here because both verifier branches
            // return a non-nullable value.
            if (retVal.Value == TlsCertificateAcceptance.Accept)
                this.acceptedCertificate = rawData;

            return retVal.Value;
        }
    }
}
