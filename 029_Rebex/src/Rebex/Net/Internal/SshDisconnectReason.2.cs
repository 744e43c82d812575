namespace Rebex.Net.Internal
{
	/// <summary>
	/// Reason codes on the wire start at 1; None (0) is the default, no reason, and Unspecified
	/// marks a local failure that has no code of its own.
	/// </summary>
	internal enum SshDisconnectReason : int
	{
		None = 0,
		Unspecified = -1,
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
		Unknown = 16,
	}
}
