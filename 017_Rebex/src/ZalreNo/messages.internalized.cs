namespace ZalreNo {
	/// <summary>
	/// Error texts for the secure terminal connection. Because these are const, each text is copied
	/// into the code that uses it when that code is compiled, so changing a text needs a rebuild of
	/// the code that reads it. The explicit-mode texts suggest implicit mode and the implicit-mode
	/// text suggests explicit mode. Keep that pairing if you reword them.
	/// </summary>
	internal static class Messages
	{
		
		/// <summary>Already connected to the server.</summary>
		public const string AlreadyConnected = "Already connected to the server.";
		
		/// <summary>Server doesn't support Telnet/SSL.</summary>
		public const string TelnetNotSupported = "Server doesn't support Telnet/SSL.";
		
		/// <summary>Server uses unsupported TLS/SSL negotiation routine.</summary>
		public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
		
		/// <summary>Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.</summary>
		public const string NegotiationFailedExplicit = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		
		/// <summary>Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.</summary>
		public const string NegotiationTimeoutExplicit = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		
		/// <summary>Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.</summary>
		public const string NegotiationTimeoutImplicit = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
