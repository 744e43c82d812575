/*
 * Loads X.509 certificates from raw bytes, as a single certificate or as a collection, optionally
 * using a password and key storage flags.
 */
using System.Security.Cryptography.X509Certificates;

namespace Certificates;

internal static class CertificateFactory
{
    public static X509Certificate2 LoadCertificate(byte[] data) => new X509Certificate2(data);
    public static X509Certificate2 LoadCertificate(byte[] data, string password, X509KeyStorageFlags flags) => new X509Certificate2(data, password, flags);
    /// <summary>
    /// Import places the certificates from the data into a fresh collection, so a multi-certificate
    /// blob yields more than one entry.
    /// </summary>
    public static X509Certificate2Collection LoadCollection(byte[] data, string password, X509KeyStorageFlags flags) { var rs = new X509Certificate2Collection(); rs.Import(data, password, flags); return rs; }
}
