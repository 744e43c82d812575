/*
 * Turns raw certificate bytes into X509Certificate2 objects, as one certificate or a whole
 * collection, passing an optional password and key storage flags through to the .NET constructors.
 */
namespace CertificateLoading
{
    internal static class CertificateFactory
    {
        public static System.Security.Cryptography.X509Certificates.X509Certificate2 FromRawData(byte[] rawData)
        {
            return new System.Security.Cryptography.X509Certificates.X509Certificate2(rawData);
        }
        /// <summary>
        /// The password and flags go straight to the constructor, which uses them to open
        /// password-protected data and decide where any private key is kept.
        /// </summary>
        public static System.Security.Cryptography.X509Certificates.X509Certificate2 FromRawData(byte[] rawData, string password, System.Security.Cryptography.X509Certificates.X509KeyStorageFlags keyStorageFlags)
        {
            return new System.Security.Cryptography.X509Certificates.X509Certificate2(rawData, password, keyStorageFlags);
        }
        public static System.Security.Cryptography.X509Certificates.X509Certificate2Collection ImportCollection(byte[] data, string password, System.Security.Cryptography.X509Certificates.X509KeyStorageFlags keyStorageFlags)
        {
            System.Security.Cryptography.X509Certificates.X509Certificate2Collection result = new System.Security.Cryptography.X509Certificates.X509Certificate2Collection();
            // Import adds every certificate found in the data to the new collection, where the
            // single-certificate overloads return only one.
            result.Import(data, password, keyStorageFlags);
            return result;
        }
    }
}
