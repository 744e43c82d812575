/*
 * Static helpers that turn raw bytes into an X509Certificate2, optionally using a password and key
 * storage flags, or into a collection holding every certificate the bytes contain.
 */
using System.IO.IsolatedStorage;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Schema;

namespace aodgs
{
	internal static class CertificateFactory
	{
		public static X509Certificate2 CreateCertificate(byte[] Data)
		{
			return new X509Certificate2(Data);
		}
		
		public static X509Certificate2 CreateCertificate(byte[] rawData, string password, X509KeyStorageFlags keyStorageFlags)
		{
			return new X509Certificate2(rawData, password, keyStorageFlags);
		}

		public static X509Certificate2Collection ImportCollection(byte[] Data, string Password, X509KeyStorageFlags KeyStorageFlags)
		{
			X509Certificate2Collection x509Certificate2Collection = new X509Certificate2Collection();
			// Import fills the new collection in place, so it is returned only after loading.
			x509Certificate2Collection.Import(Data, Password, KeyStorageFlags);
			return x509Certificate2Collection;
		}
	}
}
