// Written from its callers (vvfjp, ymwwe, CertificateChain): opens .NET certificates from encoded bytes.
using System.Security.Cryptography.X509Certificates;

namespace przdo
{
	internal static class macir
	{
		/// <summary>
		/// Opens a certificate from its DER (or other .NET-readable) encoding.
		/// </summary>
		internal static X509Certificate2 ydcqz(byte[] data)
		{
			return new X509Certificate2(data);
		}

		/// <summary>
		/// Opens a certificate from encoded data, a PFX package included, with the password given.
		/// </summary>
		internal static X509Certificate2 ljqqv(byte[] data, string password, X509KeyStorageFlags flags)
		{
			return new X509Certificate2(data, password, flags);
		}

		/// <summary>
		/// Opens every certificate of a PFX or PKCS#7 package.
		/// </summary>
		internal static X509Certificate2Collection vrlln(byte[] data, string password, X509KeyStorageFlags flags)
		{
			X509Certificate2Collection collection = new X509Certificate2Collection();
			collection.Import(data, password, flags);
			return collection;
		}
	}
}
