/*
 * Supplies a fixed product description for the Telnet component and a Telnet-based Shell whose
 * channel is built from a socket factory, the Telnet protocol object and TLS settings. The shell
 * copies the protocol's timeout once, when it is constructed.
 */
using System.Buffers;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Diagnostics.Metrics;
using System.IO.Compression;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Net.Sockets;
using System.Resources;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.TerminalEmulation;

namespace chlua
{
    static class TelnetProductInfo
    {
        public static hkqrw GetProductInfo()
        {
            // Each call builds a new hkqrw from constants only; the build number 9391 matches the
            // last part of the version string "7.0.9391".
            return new hkqrw(jqryr.Telnet, "Telnet", 9391, "7.0.9391", ".NET 8", inyzo.Default);
        }
    }

    class TelnetShell : Shell
    {
        /// <summary>
        /// The socket factory, protocol, TLS mode and TLS parameters go to vpfdt as given, together
        /// with null, two -1 values and the client default channel options.
        /// </summary>
        internal TelnetShell(ISocketFactory socketFactory, Telnet protocol, SslMode sslMode, TlsParameters sslParameters)
            : base(new vpfdt(socketFactory, protocol, sslMode, sslParameters, null, -1, -1, ShellChannelOptions.ClientDefault))
        {
            // Runs after the base constructor has built the channel, so the shell starts with the
            // protocol's timeout value as it is at that moment.
            this.Timeout = protocol.Timeout;
        }
    }
}
