/*
 * Declares the selector delegate and the change-event arguments. A selector receives the URI and
 * the candidate chains and returns one of them, and CertificateUri treats a null return as
 * CertificateNotFound.
 */
namespace Rebex.Security.Certificates
{
	public delegate CertificateChain CertificateSelector(CertificateUri uri, System.Collections.Generic.IList<CertificateChain> certificates);

	public struct CertificateChangedArgs
	{
		public CertificateHandle Handle;

		public CertificateChain OldCertificate;

		public CertificateChain NewCertificate;

		public CertificateChangedArgs(CertificateHandle handle, CertificateChain oldCertificate, CertificateChain newCertificate)
		{
			Handle = handle;
			OldCertificate = oldCertificate;
			NewCertificate = newCertificate;
		}
	}
}
