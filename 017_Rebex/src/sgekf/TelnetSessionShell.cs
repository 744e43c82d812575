using System.Threading;
using System.Resources;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Win32.SafeHandles;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Terminal;
namespace sgekf
{
    internal class TelnetSessionShell : Rebex.TerminalEmulation.Shell
    {
        /// <summary>
        /// The two -1 arguments and the null are passed through unchanged. Every session this shell
        /// opens is a shell channel with a terminal.
        /// </summary>
        internal TelnetSessionShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters) : base(new teyyq(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, Rebex.TerminalEmulation.ShellChannelOptions.Shell | Rebex.TerminalEmulation.ShellChannelOptions.Terminal))
        {
            // The timeout is copied once at construction, so later changes to telnet.Timeout do
            // not reach this shell.
            base.Timeout = telnet.Timeout;
        }
    }
}
