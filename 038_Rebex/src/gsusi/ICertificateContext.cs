using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace gsusi {
    /// <summary>
	/// This interface is implemented by contexts that can read certificates from their cache.
	/// </summary>
	internal interface ICertificateContext {
        /// <summary>
		/// Returns the configured provider to use with <see cref="System.Security.Cryptography.RSACryptoServiceProvider" />
		/// constructor.
		/// </summary>
		CspParameters GetCspParameters();

        /// <summary>
        /// Looks up an available certificate.
        /// </summary>
        wlhyl FindCertificate();

        avdml Resolve(bool create);

    }

}
