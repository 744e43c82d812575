/*
 * Loads X.509 certificates from raw bytes, either as a single certificate (optionally with a
 * password and key storage flags) or as a collection of all certificates in the data.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Platform
{
	internal static class CertificateLoader
	{
		public static X509Certificate2 FromBytes(byte[] data)
		{
			return new X509Certificate2(data);
		}

		public static X509Certificate2 FromBytes(byte[] data, string password, X509KeyStorageFlags flags)
		{
			return new X509Certificate2(data, password, flags);
		}

		public static X509Certificate2Collection CollectionFromBytes(byte[] data, string password, X509KeyStorageFlags flags)
		{
			var ret = new X509Certificate2Collection();
			// Import adds every certificate the data holds, such as a chain inside a PKCS#12 blob,
			// to the empty collection.
			ret.Import(data, password, flags);
			return ret;
		}
	}
}
