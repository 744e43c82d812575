namespace Rebex.Net
{
	/// <summary>
	/// String constants for Telnet/SSL messages
	/// </summary>
	internal static class TelnetSslMessages
	{
		/// <summary>
		/// Already connected to server
		/// </summary>
		public const string AlreadyConnected = "Already connected to the server.";
		/// <summary>
		/// Server doesn't support Telnet/SSL
		/// </summary>
		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
		/// <summary>
		/// Server uses unsupported negotiation routine
		/// </summary>
		public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
		/// <summary>
		/// Server refuses secured connection, explicit mode
		/// </summary>
		public const string NegotiationRefused = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		/// <summary>
		/// Timeout message, explicit mode
		/// </summary>
		public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		/// <summary>
		/// Timeout message, implicit mode
		/// </summary>
		public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}

	/// <summary>
	/// Provides access to Telnet/SSL security features.
	/// </summary>
	internal interface ISecureTelnetChannel
	{
		/// <summary>
		/// Reports whether the channel is currently secured with TLS/SSL. Certificate validation
		/// and the settings below concern only the secured case. The error texts above separate
		/// explicit mode, where the session starts in plain text and security is negotiated, from
		/// implicit mode, where it is secured from the start. So a refusal or timeout in one mode
		/// suggests trying the other.
		/// </summary>
		bool IsSecured { get; }

		/// <summary>
		/// Validates the SSL/TLS server certificate.
		/// </summary>
		/// <param name="eventArgs">Event arguments.</param>
		void ValidateServerCertificate(SslCertificateValidationEventArgs eventArgs);

		/// <summary>
		/// SSL/TLS settings to be used for the connection.
		/// </summary>
		SslSettings Settings { get; }
	}
}
