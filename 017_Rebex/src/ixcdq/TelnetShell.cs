/*
 * Builds a terminal shell over Telnet by wrapping the socket factory, Telnet object, SSL mode and
 * TLS parameters in an mhgjz channel that translates line endings and maps CSI cursor keys to VT.
 */
namespace ixcdq
{
    internal class TelnetShell :
    global::Rebex.TerminalEmulation.Shell
    {
        internal TelnetShell(Rebex.Net.ISocketFactory socketFactory,
Rebex.Net.Telnet telnet,
Rebex.Net.SslMode sslMode,
Rebex.Net.TlsParameters tlsParameters) :
base(new ixcdq.mhgjz(socketFactory, telnet, sslMode,
tlsParameters, null,
-1,
-1,
Rebex.TerminalEmulation.ShellChannelOptions.TranslateLineEndings |
Rebex.TerminalEmulation.ShellChannelOptions.MapCsiCursorKeysToVt))
        {
            // The shell's timeout starts from the Telnet object's timeout, read once here.
            base.Timeout = telnet.Timeout;
        }
    }
}
