/*
 * Static helpers turn raw certificate bytes into X509Certificate2 objects, either one certificate
 * or a collection of all certificates the data holds.
 */
namespace CertificateSupport
{
    internal static class CertificateFactory
    {
        public static System.Security.Cryptography.X509Certificates.X509Certificate2 CreateCertificate(byte[] data)
        {
            return new System.Security.Cryptography.X509Certificates.X509Certificate2(data);
        }

        public static System.Security.Cryptography.X509Certificates.X509Certificate2 CreateCertificate(byte[] data, string password,
            System.Security.Cryptography.X509Certificates.X509KeyStorageFlags flags)
        {
            // Password and storage flags are passed through unchanged; the flags decide how any
            // private key is stored.
            return new System.Security.Cryptography.X509Certificates.X509Certificate2(data, password, flags);
        }

        public static System.Security.Cryptography.X509Certificates.X509Certificate2Collection ImportCollection(byte[] data,
            string password, System.Security.Cryptography.X509Certificates.X509KeyStorageFlags flags)
        {
            var collection =
                new System.Security.Cryptography.X509Certificates.X509Certificate2Collection();
            // Import fills the new, empty collection, so data holding several certificates yields
            // them all.
            collection.Import(data, password, flags);
            return collection;
        }
    }
}
