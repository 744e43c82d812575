namespace Rebex.Internal
{
    /// <summary>
    /// Creates X.509 certificates from raw data.
    /// </summary>
    internal static class CertificateLoader
    {
        /// <summary>
        /// Loads a certificate from the given data.
        /// </summary>
        /// <param name="data">Certificate data.</param>
        /// <returns>The loaded certificate.</returns>
        public static System.Security.Cryptography.X509Certificates.X509Certificate2 LoadCertificate(byte[] data)
        {
            // Thin wrapper over the framework constructor, so format detection and errors stay
            // with X509Certificate2: empty or unparsable data throws CryptographicException, and
            // null data throws ArgumentNullException.
            return new System.Security.Cryptography.X509Certificates.X509Certificate2(data);
        }

        /// <summary>
        /// Loads a certificate from the given data using a password and key storage flags.
        /// </summary>
        /// <param name="data">Certificate data.</param>
        /// <param name="password">Password for the data.</param>
        /// <param name="flags">Key storage flags.</param>
        /// <returns>The loaded certificate.</returns>
        public static System.Security.Cryptography.X509Certificates.X509Certificate2 LoadCertificate(byte[] data, string password, System.Security.Cryptography.X509Certificates.X509KeyStorageFlags flags)
        {
            // The flags decide where an included private key is stored and whether it can be
            // exported; the password applies only to protected data such as PKCS#12.
            return new System.Security.Cryptography.X509Certificates.X509Certificate2(data, password, flags);
        }

        /// <summary>
        /// Imports a certificate collection from the given data using a password and key storage flags.
        /// </summary>
        /// <param name="data">Certificate data.</param>
        /// <param name="password">Password for the data.</param>
        /// <param name="flags">Key storage flags.</param>
        /// <returns>The imported certificates.</returns>
        public static System.Security.Cryptography.X509Certificates.X509Certificate2Collection ImportCollection(byte[] data, string password, System.Security.Cryptography.X509Certificates.X509KeyStorageFlags flags)
        {
            System.Security.Cryptography.X509Certificates.X509Certificate2Collection certificates = new System.Security.Cryptography.X509Certificates.X509Certificate2Collection();
            // Import fills a collection created just above, so the result holds only the
            // certificates from this data, never entries from an earlier call.
            certificates.Import(data, password, flags);
            return certificates;
        }
    }


}
