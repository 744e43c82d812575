/*
 * Turns raw certificate bytes into X509Certificate2 objects, either as a single certificate or as
 * a collection, optionally using a password and key storage flags.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace CertificateSupport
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
            var output = new X509Certificate2Collection();
            // Import adds the certificates found in data to the new, empty collection, so data
            // holding several certificates yields several entries.
            output.Import(data, password, flags);
            return output;
        }
    }
}
