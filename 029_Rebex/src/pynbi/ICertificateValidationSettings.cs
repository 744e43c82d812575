using System.Net.Security;
using Rebex.Net;

namespace pynbi
{
    /// <summary>
    /// Specifies the validator of a X.509 certificate.
    /// </summary>
    internal interface ICertificateValidationSettings
    {
        /// <summary>
        /// Gets a value indicating whether a custom certificate validator is to be used.
        /// </summary>
        /// <value>
        /// Returns <b>true</b> if a custom certificate validator is to be used.
        /// Returns <b>false</b> by default, which indicates that built-in validation mechanism will be used.
        /// </value>
        bool UseCustomCertificateValidator { get; }

        /// <summary>
        /// Called only when UseCustomCertificateValidator returns true. Otherwise the built-in
        /// validation runs and this method is not consulted.
        /// </summary>
        void ValidateCertificate(SslCertificateValidationEventArgs certificate);

        /// <summary>
        /// Gets the SSL settings for this session.
        /// </summary>
        /// <value>
        /// An <see cref="Rebex.Net.SslSettings"/> object containing the session's SSL settings.
        /// </value>
        SslSettings Settings { get; }
    }
}
