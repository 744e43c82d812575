/*
 * Opens a terminal shell over a Telnet client, passing the socket factory and TLS settings to a
 * channel that uses UTF-8 for both input and output.
 */
namespace freep
{
    internal class TelnetShell : Rebex.TerminalEmulation.Shell
    {
        internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet client, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters) : base(
            new kvirz(socketFactory,
                client,
                sslMode,
                tlsParameters,
                null,
                -1,
                -1,
                 Rebex.TerminalEmulation.ShellChannelOptions.Utf8Input
                 |
                 Rebex.TerminalEmulation.ShellChannelOptions.Utf8Output
            )
        )
        {
            // The value is read once here, so the shell starts with the same timeout as the
            // client.
            base.Timeout = client.Timeout;
        }
    }
}
