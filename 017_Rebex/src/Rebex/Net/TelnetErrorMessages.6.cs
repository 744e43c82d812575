namespace Rebex.Net
{
	/// <summary>
	/// Fixed user-facing texts for the Telnet client. Both timeout texts share the same first
	/// sentence; the explicit one suggests implicit mode and the implicit one suggests explicit
	/// mode, so callers must pick the constant matching the security mode in use, or the advice
	/// points the wrong way.
	/// </summary>
	internal static class TelnetErrorMessages
	{
		#region telnet error messages


		//// client

		/// <summary>Already connected to server.</summary>
		public const string AlreadyConnected = "Already connected to the server.";

		/// <summary>Server doesn't support TLS/SSL.</summary>
		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";

		/// <summary>Server uses unsupported TLS/SSL negotiation routine protocol.</summary>
		public const string UnsupportedNegotiationRoutine = "Server uses unsupported TLS/SSL negotiation routine.";

		/// <summary>Server didn't accept TLS/SSL negotiation.</summary>
		public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		/// <summary>Server response was not received in the timeout (explicit security mode).</summary>
		public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		/// <summary>Server response was not received in the timeout (implicit security mode).</summary>
		public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";

		#endregion
	}
}
