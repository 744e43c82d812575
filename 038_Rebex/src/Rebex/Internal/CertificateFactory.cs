/*
 * Builds X509Certificate2 objects or collections from raw bytes, with an optional password and key
 * storage flags.
 */
using System.Security.Cryptography.X509Certificates;

namespace Rebex.Internal
{
	internal static class CertificateFactory
	{
		public static X509Certificate2 FromBytes(byte[] data) => new X509Certificate2(data);
		public static X509Certificate2 FromBytes(byte[] data, string password, X509KeyStorageFlags flags) => new X509Certificate2(data, password, flags);
		/// <summary>
		/// Import adds the certificates decoded from the data to a new empty collection, which is
		/// then returned.
		/// </summary>
		public static X509Certificate2Collection ImportCollection(byte[] data, string password, X509KeyStorageFlags flags) { X509Certificate2Collection collection = new X509Certificate2Collection(); collection.Import(data, password, flags); return collection; }
	}
}
