/*
 * Settings source exposing SslSettings, an isolated validation flag and a certificate validation
 * hook.
 */
using Rebex;
using Rebex.Net;


using xaaom;

namespace xaaom
{
    internal interface ITlsSessionSettings
    {
        SslSettings Settings { get; }
        bool IsolatedValidation { get; }
        void ValidateCertificate(SslCertificateValidationEventArgs e);
    }
}
