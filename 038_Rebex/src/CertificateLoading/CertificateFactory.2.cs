/*
 * Turns raw certificate bytes, optionally with a password and key storage flags, into one
 * X509Certificate2 or a collection of them.
 */
using System.Security.Cryptography.X509Certificates;

#nullable enable

namespace CertificateLoading
{
    internal static class CertificateFactory
    {
        public static X509Certificate2 LoadCertificate(byte[] data) => new X509Certificate2(data);

        public static X509Certificate2 LoadCertificate(byte[] rawData, string? password, X509KeyStorageFlags keyStorageFlags) => new X509Certificate2(rawData, password, keyStorageFlags);

        public static X509Certificate2Collection LoadCollection(byte[] rawData, string? password, X509KeyStorageFlags keyStorageFlags)
        {
            var certs = new X509Certificate2Collection();
            // Import adds every certificate found in the data to the collection, whereas the
            // constructors above yield only one.
            certs.Import(rawData, password, keyStorageFlags);
            return certs;
        }
    }
}
