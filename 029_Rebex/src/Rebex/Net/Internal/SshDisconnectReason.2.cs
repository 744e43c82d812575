namespace Rebex.Net.Internal
{
	/// <summary>
	/// Reason codes start at 1, so no member has the value 0 and default(SshDisconnectReason) is
	/// unnamed.
	/// </summary>
	internal enum SshDisconnectReason : int
	{
		HostNotAllowedToConnect = 1,
		ProtocolError = 2,
		KeyExchangeFailed = 3,
		/// <summary>
		/// Reserved (4) keeps its slot in the numbering.
		/// </summary>
		Reserved = 4,
		MacError = 5,
		CompressionError = 6,
		ServiceNotAvailable = 7,
		ProtocolVersionNotSupported = 8,
		HostKeyNotVerifiable = 9,
		ConnectionLost = 10,
		ByApplication = 11,
		TooManyConnections = 12,
		AuthCancelledByUser = 13,
		NoMoreAuthMethodsAvailable = 14,
		IllegalUserName = 15,
	}
}
