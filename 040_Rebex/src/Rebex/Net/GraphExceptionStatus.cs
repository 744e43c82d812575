namespace Rebex.Net
{
	/// <summary>
	/// Defines status codes for the Graph exception.
	/// </summary>
	public enum GraphExceptionStatus
	{
		/// <summary>
		/// Connection to remote server could not be established.
		/// </summary>
		ConnectFailure = 0,

		/// <summary>
		/// Operation was terminated by remote server.
		/// </summary>
		ConnectionClosed = 1,

		/// <summary>
		/// Socket or lower level error occurred.
		/// </summary>
		SocketError = 2,

		/// <summary>
		/// Remote defined hostname, no IP address exists.
		/// </summary>
		NameResolutionFailure = 3,

		/// <summary>
		/// Request is still in progress (operation is in asynchronuous mode and is not completed yet).
		/// </summary>	
		Pending = 4,

		/// <summary>
		/// Unknown HTTP or other protocol error occurred.
		/// </summary>
		ProtocolError = 5,

		/// <summary>
		/// Proxy name could not be resolved.
		/// </summary>
		ProxyNameResolutionFailure = 6,

		/// <summary>
		/// Error code could not be specified.
		/// </summary>
		UnclassifiableError = 8,

		/// <summary>
		/// Application-defined protocol violation detected.
		/// </summary>
		ServerProtocolViolation = 9,

		/// <summary>
		/// Connection timeout expired.
		/// </summary>
		Timeout = 10,

		/// <summary>
		/// Async method error. See InnerException for more details.
		/// </summary>
		AsyncError = 11,

		/// <summary>
		/// Requested operation cannot be performed if user is not logged in.
		/// </summary>
		LoginRequired = 12,

		/// <summary>
		/// General operation failure (no more details are available).
		/// </summary>
		OperationFailure = 13,

		/// <summary>
		/// Parsing failed.
		/// </summary>
		ParsingError = 14,

		/// <summary>
		/// Unexpected or invalid data received.
		/// </summary>
		UnexpectedResponse = 15,

		/// <summary>
		/// Application request limit was reached.
		/// </summary>
		ApplicationThrottled = 16
	}
}
