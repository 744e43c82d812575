/*
 * Builds a telnet shell over a channel made from the given connection settings, and reports
 * product details for the telnet component.
 */
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.TerminalEmulation;
using System.Threading;

namespace vhsdr
{
    internal static class ProductInfo
    {
        public static ucvwu GetInfo()
        {
            // Build 9448 appears both as a number and inside the version string.
            return new ucvwu(fivtt.f8192, "Telnet", 9448, "7.0.9448", ".NET Core 3.1", eiixi.f1);
        }
    }

    /// <summary>
    /// Rebex Shell implementation for telnet.
    /// </summary>
    class TelnetShell : Shell
    {
        // Constructs a telnet shell over the provided connection.
        internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
        : base(new wnnkr(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.GzipCompression | ShellChannelOptions.HalfDuplexModeRequested))
        {
            // The shell takes its timeout from the Telnet object.
            base.Timeout = telnet.Timeout;
        }
    }
}
