/*
 * Builds X509 certificates from raw bytes, either singly, optionally with a password and key
 * storage flags, or as a whole collection.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace CertificateHelpers;

internal static class CertificateFactory
{
	public static X509Certificate2 CreateCertificate(byte[] data)
	{
		return new X509Certificate2(data);
	}

	public static X509Certificate2 CreateCertificateWithPassword(byte[] data, string password, X509KeyStorageFlags keyStorageFlags)
	{
		return new X509Certificate2(data, password, keyStorageFlags);
	}

	public static X509Certificate2Collection ImportCertificates(byte[] data, string password, X509KeyStorageFlags keyStorageFlags)
	{
		X509Certificate2Collection x509Certificate2Collection = new X509Certificate2Collection();
		// Import adds every certificate found in the data to the empty collection, so
		// multi-certificate input such as a PKCS#12 bundle yields all entries.
		x509Certificate2Collection.Import(data, password, keyStorageFlags);
		return x509Certificate2Collection;
	}
}
