/*
 * Supplies Telnet module metadata and a terminal shell that runs over Telnet, handing the socket
 * factory, Telnet client and TLS settings to an internal channel object.
 */
namespace lznoe {
    internal static class ModuleInfo {
        public static cvsff Create() {
            return new cvsff(
                (ktfsa)8192,
                "Telnet",
                9561,
                "7.0.9561",
                ".NET 10",
                (qdkgo)1
            );
        }
    }

    internal class TelnetShell : Rebex.TerminalEmulation.Shell {
        /// <summary>
        /// Wraps the arguments in a cfhlh channel given to the Shell base.
        /// </summary>
        internal TelnetShell(
            Rebex.Net.ISocketFactory socketFactory,
            Rebex.Net.Telnet telnet,
            Rebex.Net.SslMode sslMode,
            Rebex.Net.TlsParameters tlsParameters
        )
            : base(new cfhlh(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (Rebex.TerminalEmulation.ShellChannelOptions)3)) {
            // Shell timeout follows the Telnet client's.
            base.Timeout = telnet.Timeout;
        }
    }
}
