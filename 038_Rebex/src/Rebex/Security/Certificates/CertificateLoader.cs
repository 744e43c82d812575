/*
 * Turns raw certificate bytes into a single X509Certificate2 or a whole collection, passing any
 * password and key storage flags straight through to the .NET constructors and import call.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Rebex.Security.Certificates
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
    // Import adds every certificate found in the data to the empty collection, so a PKCS#12 blob
    // holding a chain yields several entries.
    collection.Import(data, password, flags);
    return collection;
    }
}

}
