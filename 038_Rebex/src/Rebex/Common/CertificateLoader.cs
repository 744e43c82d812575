/*
 * Turns raw certificate bytes, optionally password-protected and loaded with the given key storage
 * flags, into one X509Certificate2 or a whole collection, using the .NET constructors and Import.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace Rebex.Common
{
    internal static class CertificateLoader
    {
        public static X509Certificate2 LoadCertificate(Byte[] data)
        {
            return new X509Certificate2(data);
        }
        public static X509Certificate2 LoadCertificate(Byte[] data, String password, X509KeyStorageFlags flags)
        {
            return new X509Certificate2(data, password, flags);
        }
        public static X509Certificate2Collection LoadCollection(Byte[] data, String password, X509KeyStorageFlags flags)
        {
            X509Certificate2Collection collection = new X509Certificate2Collection();
            // Import adds every certificate the data holds to this freshly created, empty
            // collection.
            collection.Import(data, password, flags);
            return collection;
        }
    }
}
