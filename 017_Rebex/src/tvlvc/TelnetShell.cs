/*
 * Builds a shell over a new Telnet channel made from the given socket factory, SSL mode, TLS
 * parameters and parent.
 */
namespace tvlvc
{
    using Rebex.Net;
    using Rebex.TerminalEmulation;

	internal class TelnetShell : Shell
	{
        /// <summary>
        /// The channel is created with the logging and ignore-backspace options set.
        /// </summary>
        internal TelnetShell(ISocketFactory socketFactory, Telnet parent, SslMode sslMode, TlsParameters tls)
            : base(new TelnetShellChannel(socketFactory, parent, sslMode, tls, null, -1, -1, ShellChannelOptions.Logging | ShellChannelOptions.IgnoreBackspace))
		{
            // The timeout is read from the parent once, during construction.
            this.Timeout = parent.Timeout;
        }
	}
}
