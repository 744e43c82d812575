/*
 * Holds fixed English message texts for Telnet connection and TLS/SSL negotiation failures as
 * internal compile-time constants.
 */
using System.Threading;
using Rebex.Net;
using Rebex;

#pragma warning disable
namespace Rebex.Net {
	static class TelnetMessages {
		public const string AlreadyConnected = "Already connected to the server.";
		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
		public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
		/// <summary>
		/// Points the user toward implicit mode when the explicit-mode negotiation is refused.
		/// </summary>
		public const string NegotiationNotAccepted = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		/// <summary>
		/// Mirrors ImplicitModeTimeout, differing only in which security mode it names and which it
		/// suggests trying instead.
		/// </summary>
		public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
