/*
 * Builds X509 certificates from byte arrays: one from raw data, one from password-protected data
 * with key-storage flags, or several imported into a single collection.
 */
#pragma warning disable

using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;

namespace Emulation
{
	static class CertificateFactory
	{
		public static X509Certificate2 FromRawData(byte[] data) { return new X509Certificate2(data); }
		public static X509Certificate2 FromProtectedData(byte[] data, string password, X509KeyStorageFlags flags) { return new X509Certificate2(data, password, flags); }
		/// <summary>
		/// Import fills the newly created, empty collection, so the returned collection can hold
		/// more than one certificate.
		/// </summary>
		public static X509Certificate2Collection ImportCollection(byte[] data, string password, X509KeyStorageFlags flags) { var collection = new X509Certificate2Collection(); collection.Import(data, password, flags); return collection; }
	}
}
