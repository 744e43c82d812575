/*
 * Turns raw certificate bytes into .NET certificate objects by handing them to the
 * X509Certificate2 constructors or to X509Certificate2Collection.Import, optionally with a
 * password and key storage flags.
 */
using System.Net.Sockets;

namespace Rebex.Common.Certificates
{
	internal static class CertificateLoader
	{
		public static System.Security.Cryptography.X509Certificates.X509Certificate2 LoadCertificate(byte[] data)
		{
			return new System.Security.Cryptography.X509Certificates.X509Certificate2(data);
		}

		public static System.Security.Cryptography.X509Certificates.X509Certificate2 LoadCertificate(byte[] data, string password, System.Security.Cryptography.X509Certificates.X509KeyStorageFlags flags)
		{
			return new System.Security.Cryptography.X509Certificates.X509Certificate2(data, password, flags);
		}

		public static System.Security.Cryptography.X509Certificates.X509Certificate2Collection ImportCollection(byte[] data, string password, System.Security.Cryptography.X509Certificates.X509KeyStorageFlags flags)
		{
			System.Security.Cryptography.X509Certificates.X509Certificate2Collection collection = new System.Security.Cryptography.X509Certificates.X509Certificate2Collection();
			// Importing into a fresh collection returns every certificate the data holds, rather
			// than the single certificate the LoadCertificate overloads give.
			collection.Import(data, password, flags);

			return collection;
		}
	}
}
