/*
 * Builds a Shell over an rwrev channel created from the given socket factory, Telnet object and
 * SSL settings.
 */
namespace sbjhn
{
    using Rebex.Net;
    using Rebex.TerminalEmulation;

    internal class uclcq : Shell
    {
        internal uclcq(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters sslParameters)
            : base(new rwrev(socketFactory, telnet, sslMode, sslParameters, null, -1, -1, ShellChannelOptions.Default))
        {
            // The shell takes its timeout from the Telnet object, read once at construction.
            this.Timeout = telnet.Timeout;
        }
    }
}
