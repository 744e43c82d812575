/*
 * Wraps a Rebex Telnet client as a terminal-emulation Shell over a cfswp channel built from its
 * factory and TLS settings.
 */
using Rebex.TerminalEmulation;

namespace lcoxs
{
    internal class TelnetShell : Shell
    {
        internal TelnetShell(Rebex.Net.ISocketFactory factory, Rebex.Net.Telnet client,
                      Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters)
            : base(new cfswp(factory, client, sslMode, tlsParameters, null, -1, -1,
                          (ShellChannelOptions)3))
        {
            // Copied once at construction, so the shell starts with the client's timeout.
            this.Timeout = client.Timeout;
        }
    }
}
