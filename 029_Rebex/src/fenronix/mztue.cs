/*
 * Exposes a flag, SslSettings and a callback that receives SslCertificateValidationEventArgs.
 */
namespace fenronix
{
    internal interface mztue
    {
        bool ckawe { get; }

        void jukws(Rebex.Net.SslCertificateValidationEventArgs args);

        Rebex.Net.SslSettings julgk { get; }
    }
}
