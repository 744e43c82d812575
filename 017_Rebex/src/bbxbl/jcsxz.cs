/*
 * A Shell whose channel is a gnksz built from the given socket factory, Telnet client, SSL mode
 * and TLS parameters, taking its timeout from that client.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace bbxbl
{
    internal class jcsxz : Shell
    {
        internal jcsxz(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
            : base(new gnksz(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
        {
            base.Timeout = telnet.Timeout;
        }
    }
}
