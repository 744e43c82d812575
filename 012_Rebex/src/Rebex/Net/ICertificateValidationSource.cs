/*
 * Declares what certificate validation needs: whether a handler exists, a way to raise it, and the
 * TLS settings.
 */
using System.Security.Cryptography.X509Certificates;
using System.Net.Sockets;

namespace Rebex.Net {
    internal interface ICertificateValidationSource
    {
        bool HasCertificateValidationHandler { get; }       
        void OnValidatingCertificate(SslCertificateValidationEventArgs e);
        SslSettings Settings { get; }
    }
}
