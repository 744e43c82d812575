/*
 * Adapts a Telnet session to Shell by handing its factory, security mode and TLS settings to an
 * iwnlg channel.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace hlyiy
{
    internal class TelnetShell : Shell
    {
        internal TelnetShell(ISocketFactory factory, Telnet telnet, SslMode security, TlsParameters tls)
            : base(new iwnlg(factory, telnet, security, tls, null, -1, -1, ShellChannelOptions.Accurate | ShellChannelOptions.BackspaceBackspaceSpaceBackspace))
        {
            // The shell starts with the wrapped Telnet object's timeout.
            Timeout = telnet.Timeout;
        }
    }
}
