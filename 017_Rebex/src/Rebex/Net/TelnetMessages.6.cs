/*
 * Fixed English error texts for a Telnet client that can secure its connection with TLS/SSL in
 * explicit or implicit mode; as constants, their values are copied into each calling assembly at
 * compile time.
 */
using System.Threading;

namespace Rebex.Net
{
    internal static class TelnetMessages
    {
        public const string AlreadyConnected = "Already connected to the server.";
    
        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";

        public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

        public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        /// <summary>
        /// This text and ImplicitTimeout each advise switching to the other security mode.
        /// </summary>
        public const string ExplicitTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        public const string ImplicitTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
