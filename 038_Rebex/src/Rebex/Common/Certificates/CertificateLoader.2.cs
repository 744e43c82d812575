/*
 * Wraps the .NET X509Certificate2 constructors and collection Import to build certificates from
 * raw bytes, optionally with a password and key storage flags.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Rebex.Common.Certificates
{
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
            // Import adds every certificate found in the blob, so a PFX holding a chain yields
            // several entries.
            collection.Import(data, password, flags);
            return collection;
        }
    }
}
