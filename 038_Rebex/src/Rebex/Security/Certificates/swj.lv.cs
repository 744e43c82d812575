/*
 * Wraps the .NET constructors and collection import that turn raw certificate bytes into
 * X509Certificate2 objects, with no checks of its own.
 */
using System.Security.Cryptography.X509Certificates;

namespace Rebex.Security.Certificates
{
    static class CertificateLoader
    {
        public static X509Certificate2 LoadCertificate(byte[] data) {
            return new X509Certificate2(data);
        }

        public static X509Certificate2 LoadCertificate(byte[] data, string password, X509KeyStorageFlags flags) {
            return new X509Certificate2(data, password, flags);
        }

        /// <summary>
        /// Unlike the overloads above, this can yield several certificates from one byte array,
        /// such as every entry of a PKCS#12 bundle.
        /// </summary>
        public static X509Certificate2Collection LoadCollection(byte[] data, string password, X509KeyStorageFlags flags) {
            X509Certificate2Collection collection = new X509Certificate2Collection();
            collection.Import(data, password, flags);
            return collection;
        }
    }
}
