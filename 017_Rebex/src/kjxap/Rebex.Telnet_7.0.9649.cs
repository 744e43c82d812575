/*
 * Provides product details for the Telnet component and a terminal-emulation shell over a Telnet
 * connection, whose channel is built from the caller's socket factory, Telnet object and TLS
 * settings.
 */
namespace kjxap {
    internal static class TelnetProductInfo {
        /// <summary>
        /// Each call returns a new record with fixed product type, name, build, version, framework
        /// range and flags.
        /// </summary>
        public static oyfbn Create() {
            return new oyfbn(
                    (xwttx) 0x2000,
                    // Telnet
                    "Telnet",
                    // build number
                    9649,
                    // version
                    "7.0.9649",
                    // software versions
                    ".NET Framework 4.0-4.8",
                    // flags
                    (dxijh) 1
                );
        }
    }
}

namespace kjxap {
    /// <summary>
    ///   Terminal emulation Shell for telnet.
    /// </summary>
    internal class TelnetShell: Rebex.TerminalEmulation.Shell {
        /// <summary>
        /// The channel enables colour and control-sequence handling.
        /// </summary>
        internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, 
                      Rebex.Net.TlsParameters tlsParameters)
            : base(new xtema(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, Rebex.TerminalEmulation.ShellChannelOptions.HandleColors | Rebex.TerminalEmulation.ShellChannelOptions.HandleControlSequences)) {
            // Reads the Telnet object's timeout once, at construction.
            Timeout = telnet.Timeout;
        }
    }
}
