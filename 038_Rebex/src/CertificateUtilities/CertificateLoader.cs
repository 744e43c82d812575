/*
 * Turns raw certificate bytes into X509Certificate2 objects, either a single certificate or a
 * whole collection, optionally opening password-protected data with the caller's key storage
 * flags.
 */
using System.Security.Cryptography.X509Certificates;

namespace CertificateUtilities
{
	internal static class CertificateLoader
	{
		public static X509Certificate2 LoadCertificate(byte[] data) {
			return new X509Certificate2(data);
		}
		public static X509Certificate2 LoadCertificate(byte[] data, string password, X509KeyStorageFlags flags) {
			return new X509Certificate2(data, password, flags);
		}
		public static X509Certificate2Collection LoadCertificateCollection(byte[] data, string password, X509KeyStorageFlags flags) {
			X509Certificate2Collection collection = new X509Certificate2Collection();
			// Import adds every certificate found in the data, such as a PFX chain, to the
			// collection.
			collection.Import(data, password, flags);
			return collection;
		}

	}
}
