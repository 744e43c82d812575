namespace Rebex.Net
{
	/// <summary>
	/// Represents the SCP error category.
	/// </summary>
	public enum ScpExceptionStatus : int
	{
		/// <summary>
		/// Connection cannot be established.
		/// </summary>
		ConnectFailure,
		/// <summary>
		/// The server has closed the connection.
		/// </summary>
		ConnectionClosed,
		/// <summary>
		/// Socket error.
		/// </summary>
		SocketError,
		/// <summary>
		/// Generic name resolution failure.
		/// </summary>
		NameResolutionFailure,
		/// <summary>
		/// SCP protocol error.
		/// </summary>
		ProtocolError,
		/// <summary>
		/// Proxy name resolution failure.
		/// </summary>
		ProxyNameResolutionFailure,
		/// <summary>
		/// Unclassifiable error.
		/// </summary>
		UnclassifiableError,
		/// <summary>
		/// SCP protocol violation detected on the server.
		/// </summary>
		ServerProtocolViolation,
		/// <summary>
		/// Timeout exceeded.
		/// </summary>
		Timeout,
		/// <summary>
		/// An asynchronous operation has failed.
		/// </summary>
		AsyncError,
		/// <summary>
		/// Internal operation failure.
		/// </summary>
		OperationFailure,
	}
}
