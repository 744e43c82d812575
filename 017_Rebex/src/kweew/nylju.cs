using Rebex.Net;
using Rebex.TerminalEmulation;

namespace kweew
{
    // Describes the Telnet component: name, build, version and target runtime.
    internal static class TelnetProductInfo
    {
        public static gekik Create()
        {
            return new gekik(xmaku.Telnet, "Telnet",
                9561, "7.0.9561", ".NET Core 3.1", vnnop.NetCore);
        }
    }

    // Shell running over a Telnet connection.
    internal class TelnetSessionShell : Shell
    {
        /// <summary>
        /// Takes its socket factory, TLS settings and timeout from the Telnet client, so a change
        /// to the client after construction does not reach this shell.
        /// </summary>
        internal TelnetSessionShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
            : base(new qjdrl(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
        {
            // Copied once here.
            Timeout = telnet.Timeout;
        }
    }
}
