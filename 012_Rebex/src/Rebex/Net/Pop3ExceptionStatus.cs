namespace Rebex.Net
{
	/// <summary>
	/// Status codes.
	/// </summary>
	public enum Pop3ExceptionStatus
	{
		/// <summary>
		/// Error connecting to the remote host.
		/// </summary>
		ConnectFailure,

		/// <summary>
		/// Connection closed by remote host.
		/// </summary>
		ConnectionClosed,

		/// <summary>
		/// Error while reading/writing a socket.
		/// </summary>
		SocketError,

		/// <summary> 
		/// Name resolution error.
		/// </summary> 
		NameResolutionFailure,

		/// <summary>
		/// Another operation is already in progress.
		/// </summary>
		Pending,

		/// <summary>
		/// Remote host violates the protocol.
		/// </summary>
		ProtocolError,

		/// <summary> 
		/// Proxy name resolution failure.
		/// </summary> 
		ProxyNameResolutionFailure,

		/// <summary>
		/// Operation was aborted by the local side.
		/// </summary>
		OperationAborted,

		/// <summary>
		/// All other errors.
		/// </summary>
		UnclassifiableError,

		/// <summary>
		/// Server violates the protocol.
		/// </summary>
		ServerProtocolViolation,

		/// <summary>
		/// Operation timeout.
		/// </summary>
		Timeout,

		/// <summary>
		/// Asynchronous method failed.
		/// </summary>
		AsyncError,

		/// <summary>
		/// Login has not been performed yet.
		/// </summary>
		LoginRequired,

		/// <summary>
		/// All other errors passed from script-based operation.
		/// </summary>
		OperationFailure,
	}
}
