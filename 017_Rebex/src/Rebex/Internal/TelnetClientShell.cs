/*
 * Wraps a Telnet connection as a Shell backed by a TelnetShellChannel built from these arguments.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace Rebex.Internal
{
    internal class TelnetClientShell : Shell
    {
        internal TelnetClientShell(ISocketFactory source, Rebex.Net.Telnet client, SslMode sslMode, TlsParameters tlsParameters) :
            base(new TelnetShellChannel(source, client, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.SsEnabled | ShellChannelOptions.KeepOpenOnPipeClose))
        {
            // The shell starts with the same timeout as the Telnet client.
            Timeout = client.Timeout;
        }
    }
}
