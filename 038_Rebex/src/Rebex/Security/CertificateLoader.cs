/*
 * Turns raw certificate bytes, optionally with a password and key storage flags, into either one
 * X509Certificate2 or a whole collection, by calling the .NET constructors and Import directly.
 */
using System.Security.Cryptography.X509Certificates;

namespace Rebex.Security
{
    internal static class CertificateLoader
    {
        public static X509Certificate2 Load(byte[] data) => new X509Certificate2(data);
        public static X509Certificate2 Load(byte[] data, string password, X509KeyStorageFlags flags) => new X509Certificate2(data, password, flags);
        public static X509Certificate2Collection LoadCollection(byte[] data, string password, X509KeyStorageFlags flags) 
        {
            X509Certificate2Collection c = new X509Certificate2Collection();
            // Import adds every certificate in the data to the new, empty collection, so a PKCS#12
            // blob holding a chain yields all of them rather than one.
            c.Import(data, password, flags);
            return c;
        }
    }
}
