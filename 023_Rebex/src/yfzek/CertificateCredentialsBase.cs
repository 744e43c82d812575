/*
 * Abstract base that passes a certificate and credentials to pytbq; subclasses must implement
 * Create.
 */
namespace yfzek
{
    internal abstract class CertificateCredentialsBase : pytbq
    {
        public abstract esode Create();

        public CertificateCredentialsBase(gpsvg certificate, hecfl credentials)
            : base(certificate, credentials)
        {
        }
    }
}
