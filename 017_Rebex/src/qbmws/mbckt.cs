/*
 * Builds a Shell whose channel is an iargc made from the given socket factory, Telnet object, SSL
 * mode and TLS parameters, then copies the Telnet timeout onto it.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace qbmws
{
    internal class mbckt : Shell
    {
        internal mbckt(
            ISocketFactory socketFactory,
            Telnet telnet,
            SslMode sslMode,
            TlsParameters tlsParameters)
            : base(new iargc(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
        {
            base.Timeout = telnet.Timeout;
        }
    }
}
