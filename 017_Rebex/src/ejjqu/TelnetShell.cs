/*
 * Exposes a Telnet connection as a terminal shell whose channel enables both terminal and raw
 * readers.
 */
using Rebex;
using Rebex.Net;

namespace ejjqu
{
    internal class TelnetShell : Rebex.TerminalEmulation.Shell
    {
        internal TelnetShell(Rebex.Net.ISocketFactory factory, Telnet tn, SslMode mode, TlsParameters tp)
            : base(new bdyrl(factory, tn, mode, tp, null, -1, -1, Rebex.TerminalEmulation.ShellChannelOptions.TerminalReader | Rebex.TerminalEmulation.ShellChannelOptions.RawReader))
        {
            // Timeout is read from the Telnet object once, at construction.
            this.Timeout = tn.Timeout;
        }
    }
}
