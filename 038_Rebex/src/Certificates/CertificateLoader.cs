/*
 * Turns raw certificate bytes, optionally password-protected with key storage flags, into either a
 * single X509Certificate2 or a whole collection.
 */
using System.Security.Cryptography.X509Certificates;
namespace Certificates;
internal static class CertificateLoader
{
	public static X509Certificate2 LoadCertificate(byte[] data)
	{
		return new X509Certificate2(data);
	}

	public static X509Certificate2 LoadCertificate(byte[] data, string password, X509KeyStorageFlags flags)
	{
		return new X509Certificate2(data, password, flags);
	}

	public static X509Certificate2Collection LoadCollection(byte[] data, string password, X509KeyStorageFlags flags)
	{
		X509Certificate2Collection collection = new X509Certificate2Collection();
		// Import adds every certificate found in the data to the collection, not just one.
		collection.Import(data, password, flags);
		return collection;
	}
}
