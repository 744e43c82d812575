/*
 * Static helpers turn raw bytes into one X509Certificate2, optionally using a password and key
 * storage flags, or into a collection of every certificate the bytes hold.
 */
using System.Security.Cryptography.X509Certificates;

#pragma warning disable 1591

namespace Rebex.Security.Certificates
{
    internal static class CertificateFactory
    {
        public static X509Certificate2 CreateCertificate(byte[] data) => new X509Certificate2(data);
        public static X509Certificate2 CreateCertificate(byte[] data, string password, X509KeyStorageFlags flags) => new X509Certificate2(data, password, flags);
        /// <summary>
        /// The collection starts empty, so the result holds only what Import reads from data.
        /// </summary>
        public static X509Certificate2Collection ImportCollection(byte[] data, string password, X509KeyStorageFlags flags) { var collection = new X509Certificate2Collection(); collection.Import(data, password, flags); return collection; }
    }
}
