/*
 * Builds X509Certificate2 objects from raw bytes: either one certificate, optionally with a
 * password and key storage flags, or every certificate in a blob imported into a new collection.
 */
using System.Security;
using System.Security.Cryptography.X509Certificates;

namespace Rebex.Security.Certificates
{
    // Vyvorani metod k nuget baliku System.Security.Cryptography.X509Certificates
    internal static class CertificateFactory
    {
        public static X509Certificate2 CreateCertificate(byte[] data)
        {
            return new X509Certificate2(data);
        }

        public static X509Certificate2 CreateCertificate(byte[] data, string password, X509KeyStorageFlags flags)
        {
            return new X509Certificate2(data, password, flags);
        }

        public static X509Certificate2Collection ImportCollection(byte[] data, string password, X509KeyStorageFlags flags)
        {
            X509Certificate2Collection collection = new X509Certificate2Collection();
            // Import adds to the collection it is called on, so the returned collection holds only
            // what this call read from data.
            collection.Import(data, password, flags);
            return collection;
        }
    }
}
