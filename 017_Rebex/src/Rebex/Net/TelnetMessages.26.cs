/*
 * Holds fixed English message texts for Telnet connection and TLS/SSL negotiation errors, usable
 * anywhere in this assembly.
 */
using Rebex.Net;
using System.Collections.Concurrent;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

namespace Rebex.Net
{
    #region Internal types

    /// <summary>
    /// Each value is a const, so it is copied into the calling code when that code is compiled, and
    /// callers must be rebuilt to pick up a changed text.
    /// </summary>
    internal static class TelnetMessages
    {
        public const string AlreadyConnected = "Already connected to the server.";
        public const string TlsNotSupported = "Server doesn't support Telnet/SSL.";
        public const string UnsupportedTlsNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        /// <summary>
        /// Like the two timeout messages below, this suggests the other security mode as a way out.
        /// </summary>
        public const string TlsNegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ExplicitTlsTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// Same as the explicit timeout text with the two modes swapped, so edit both together.
        /// </summary>
        public const string ImplicitTlsTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
#endregion
}
