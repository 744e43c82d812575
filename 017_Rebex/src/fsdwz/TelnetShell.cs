/*
 * Wraps a Telnet session as a Shell, building its channel with code-page auto-detection and direct
 * rendering enabled.
 */
using System.Threading;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace fsdwz
{
    internal class TelnetShell : Shell
    {
        internal TelnetShell(ISocketFactory sf, Telnet telnet, SslMode sm, TlsParameters p)
            : base(new ozlcc(sf, telnet, sm, p, null, -1, -1, ShellChannelOptions.AutoDetectCodePage | ShellChannelOptions.DirectRendering))
        {
            // The shell takes the Telnet session's timeout as it stands when the shell is created.
            Timeout = telnet.Timeout;
        }
    }
}
