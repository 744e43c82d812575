/*
 * Builds a Shell over a new ACW made from the socket factory, Telnet object, SSL mode and TLS
 * parameters, then sets the shell's Timeout to the Telnet object's Timeout.
 */
using System.Threading;

using Rebex.Net;
using Rebex.TerminalEmulation;


namespace Rebex.Net
{
    internal class GCW : Shell
    {
        internal GCW(ISocketFactory socketFactory, global::Rebex.Net.Telnet telnet, SslMode sslMode, TlsParameters parameters) :
            base(new ACW(socketFactory, telnet, sslMode, parameters))
        {
            this.Timeout = telnet.Timeout;
        }
    }
}
