/*
 * Holds fixed English messages for Telnet connection and TLS/SSL negotiation failures; each member
 * is a const string, copied into any code that references it, with no state or call order.
 */
using System.Threading;
using Rebex;
using Rebex.Net;

namespace kgduy
{
	/// <summary>
	///  
	///   Errors.
	/// 
	/// </summary>
	internal static class Errors
	{
		public const string AlreadyConnected = "Already connected to the server.";

		public const string NoSslSupport = "Server doesn't support Telnet/SSL.";

		public const string NotSslNegotiator = "Server uses unsupported TLS/SSL negotiation routine.";
		/// <summary>
		/// Each timeout message suggests the other security mode: the explicit ones advise trying
		/// implicit, and the implicit one advises explicit.
		/// </summary>
		public const string SslTimeoutExceeded = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		public const string ExplicitTlsTimeoutExceeded = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		public const string ImplicitTlsTimeoutExceeded = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
