/*
 * Wraps the X509Certificate2 constructors and X509Certificate2Collection.Import so callers can
 * build one certificate from raw bytes, optionally with a password and key storage flags, or load
 * all certificates in a byte array into a new collection.
 */
namespace CertificateInterop
{
	internal static class X509CertificateFactory
	{
		public static System.Security.Cryptography.X509Certificates.X509Certificate2 CreateCertificate(byte[] data) => new System.Security.Cryptography.X509Certificates.X509Certificate2(data);

		public static System.Security.Cryptography.X509Certificates.X509Certificate2 CreateCertificate(byte[] data, string password, System.Security.Cryptography.X509Certificates.X509KeyStorageFlags keyStorageFlags) => new System.Security.Cryptography.X509Certificates.X509Certificate2(data, password, keyStorageFlags);

		public static System.Security.Cryptography.X509Certificates.X509Certificate2Collection ImportCollection(byte[] data, string password, System.Security.Cryptography.X509Certificates.X509KeyStorageFlags keyStorageFlags)
		{
			System.Security.Cryptography.X509Certificates.X509Certificate2Collection certificateCollection = new System.Security.Cryptography.X509Certificates.X509Certificate2Collection();
			// The collection starts empty, so after Import it holds only the certificates read
			// from this data.
			certificateCollection.Import(data, password, keyStorageFlags);
			return certificateCollection;
		}
	}
}
