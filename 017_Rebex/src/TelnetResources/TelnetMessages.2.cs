/*
 * Holds fixed English error texts for a Telnet client's connection and TLS/SSL setup failures, as
 * const strings whose values are compiled into each place that uses them.
 */
#nullable enable

using System.Diagnostics.CodeAnalysis;
using System.IO.Compression;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;

[assembly: AssemblyVersion("7.0.9448.0")]

namespace TelnetResources;

internal static class TelnetMessages
{
    public const string AlreadyConnected = "Already connected to the server.";

    public const string SslNotSupported = "Server doesn't support Telnet/SSL.";

    public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

    /// <summary>
    /// Names only explicit mode as the likely cause and suggests implicit mode as the alternative.
    /// </summary>
    public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

    /// <summary>
    /// This and the next text share their first sentence, and each recommends switching to the
    /// opposite security mode.
    /// </summary>
    public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

    public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
}
