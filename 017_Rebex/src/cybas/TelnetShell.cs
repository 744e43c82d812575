/*
 * Wraps a telnet connection as a terminal Shell by handing the base class a channel built from the
 * socket factory, protocol, TLS mode and TLS parameters.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace cybas
{
    // Implements a telnet shell over ShellChannel.
    internal class TelnetShell : Shell
    {
        /// <summary>
        /// The channel options combined here ask for Latin-1 encoding and an xterm terminal type.
        /// </summary>
        internal TelnetShell(ISocketFactory socketFactory, Rebex.Net.Telnet protocol, SslMode sslMode, TlsParameters parameters) : 
			base(new qrshk(socketFactory, protocol, sslMode, parameters, null, -1, -1, ShellChannelOptions.PreferLatin1Encoding | ShellChannelOptions.PreferXtermTerminalType))
        {
            // Copies the protocol's timeout when the shell is built, so it starts with the same
            // limit as the telnet session.
            this.Timeout = protocol.Timeout;
        }
    }
}
