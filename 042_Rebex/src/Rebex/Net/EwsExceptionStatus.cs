namespace Rebex.Net
{
	/// <summary>
	/// Specifies the general reason an <see cref="EwsException"/> was raised.
	/// </summary>
	public enum EwsExceptionStatus
	{
		/// <summary>
		/// A connection to the remote host could not be made.
		/// </summary>
		ConnectFailure = 0x0,

		/// <summary>
		/// The client tried to send or receive data over a previously closed connection.
		/// </summary>
		ConnectionClosed = 0x1,

		/// <summary>
		/// Some socket error occurred.
		/// </summary>
		SocketError = 0x2,

		/// <summary>
		/// The server name could not be resolved.
		/// </summary>
		NameResolutionFailure = 0x3,

		/// <summary>
		/// The client tried to send or receive data over a socket that was non-blocking and has no data to return.
		/// </summary>
		Pending = 0x4,

		/// <summary>
		/// The reply that came from the service was formally incorrect.
		/// </summary>
		ProtocolError = 0x5,

		/// <summary>
		/// The proxy server name could not be resolved.
		/// </summary>
		ProxyNameResolutionFailure = 0x6,

		/// <summary>
		/// There has been an general (unclassifiable) error.
		/// </summary>
		UnclassifiableError = 0x8,

		/// <summary>
		/// The service output was formally incorrect. 
		/// If this situation occurs, the possible reasons are usually: 
		/// 1) a malfunction of the service or 2) an interference caused by some kind of a data-modifying firewall that 
		/// filters the dataflow between the client and the server.
		/// </summary>
		ServerProtocolViolation = 0x9,

		/// <summary>
		/// A connection to the remote host could not be made in the specified timeout.
		/// </summary>
		Timeout = 0xA,

		/// <summary>
		/// The exception is raised within a different context; the original exception is contained in 
		/// the <see cref="EwsException.InnerException">InnerException</see> property.
		/// </summary>
		AsyncError = 0xB,

		/// <summary>
		/// The operation cannot be done before logging in.
		/// </summary>
		LoginRequired = 0xC,

		/// <summary>
		/// Operation did not succeed.
		/// </summary>
		OperationFailure = 0xD,

		/// <summary>
		/// The service has sent a response that cannot be parsed.
		/// </summary>
		ParsingError = 0xE,

		/// <summary>
		/// The service has sent a response that could not be handled. 
		/// The problem is usually caused by an incompatibility between the server implementation and client expectations.
		/// </summary>
		UnexpectedResponse = 0xF,
	}
}
