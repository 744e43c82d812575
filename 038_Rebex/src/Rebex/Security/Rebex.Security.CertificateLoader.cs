/*
 * Turns raw certificate bytes into .NET X509 objects, either as one certificate (optionally with
 * password and key-storage flags) or as a collection filled by importing the same kind of input.
 */
namespace Rebex.Security;

internal static class CertificateLoader
{
    public static System.Security.Cryptography.X509Certificates.X509Certificate2 LoadCertificate(byte[] data)
        => new System.Security.Cryptography.X509Certificates.X509Certificate2(data);

    public static System.Security.Cryptography.X509Certificates.X509Certificate2 LoadCertificate(byte[] data, string password, System.Security.Cryptography.X509Certificates.X509KeyStorageFlags flags)
        => new System.Security.Cryptography.X509Certificates.X509Certificate2(data, password, flags);

    public static System.Security.Cryptography.X509Certificates.X509Certificate2Collection LoadCollection(byte[] data, string password, System.Security.Cryptography.X509Certificates.X509KeyStorageFlags flags)
    {
        var c = new System.Security.Cryptography.X509Certificates.X509Certificate2Collection();
        // Unlike the single-certificate overloads, Import adds every certificate found in the
        // data, so a PKCS#12 bundle carrying a chain yields several entries.
        c.Import(data, password, flags);
        return c;
    }
}
