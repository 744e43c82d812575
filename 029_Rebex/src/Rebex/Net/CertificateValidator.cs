/*
 * Supplies a server certificate validator whose three overloads, one per pair of certificate types
 * and handshake or options input, all approve the certificate without reading any argument.
 */
using ValidationOptions = global::Rebex.Internal.ValidationOptions;
namespace Rebex.Net
{
    /// <summary>
    /// An implementation of <see cref="IServerCertificateValidator"/>
    /// that accepts everything.
    /// </summary>
    internal class CertificateValidator : IServerCertificateValidator
    {
        /// <summary>
        /// Returns true whatever certificates or handshake type are passed, including null.
        /// </summary>
        public bool ValidateServerCertificate(Certificate certificate, Certificate other, HandshakeType handshakeType)
        {
            return true;
        }

        /// <summary>
        /// Same unconditional result for the CertificateData form.
        /// </summary>
        public bool ValidateServerCertificate(CertificateData certificate, CertificateData other, HandshakeType handshakeType)
        {
            return true;
        }

        /// <summary>
        /// The options argument is ignored as well; the result is always true.
        /// </summary>
        public bool ValidateServerCertificate(CertificateData certificate, CertificateData other, ValidationOptions options)
        {
            return true;
        }
    }
}
