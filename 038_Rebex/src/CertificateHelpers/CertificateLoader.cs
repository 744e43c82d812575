/*
 * Turns raw certificate bytes, optionally password-protected and loaded with the given key storage
 * flags, into either one X509Certificate2 or a whole collection.
 */
using System.Security.Cryptography.X509Certificates;

namespace CertificateHelpers
{
	static class CertificateLoader
	{
		public static X509Certificate2 LoadCertificate(byte[] rawData) { return new X509Certificate2(rawData); }
		public static X509Certificate2 LoadCertificate(byte[] rawData, string password, X509KeyStorageFlags keyStorageFlags) { return new X509Certificate2(rawData, password, keyStorageFlags); }
		/// <summary>
		/// Import adds each certificate found in the data to a newly created collection, so the
		/// result holds only what this call read.
		/// </summary>
		public static X509Certificate2Collection LoadCollection(byte[] rawData, string password, X509KeyStorageFlags keyStorageFlags) { X509Certificate2Collection x = new X509Certificate2Collection(); x.Import(rawData, password, keyStorageFlags); return x; }
	}
}
