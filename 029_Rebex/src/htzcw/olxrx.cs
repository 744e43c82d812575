/*
 * Exposes a bool, Rebex SslSettings, and a method that receives Rebex
 * SslCertificateValidationEventArgs.
 */
namespace htzcw
{
    using System.Net.Sockets;

    internal interface olxrx
    {
        bool lubll
        {
            get;
        }
        void imvtk(Rebex
       .Net.SslCertificateValidationEventArgs p0);
        Rebex.Net.SslSettings vcmpo
        {
            get;
        }
    }
}
