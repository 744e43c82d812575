namespace Rebex.Net
{
	/// <summary>
	/// Defines status codes for the <see cref="FtpException"/> class.
	/// </summary>
	public enum FtpExceptionStatus
	{
		/// <summary>
		/// Attempt to connect to server failed.
		/// </summary>
		ConnectFailure = 0,

		/// <summary>
		/// The connection was closed by server.
		/// </summary>
		ConnectionClosed = 1,

		/// <summary>
		/// Generic error.
		/// </summary>
		SocketError = 2,

		/// <summary>
		/// Server name could not be resolved.
		/// </summary>
		NameResolutionFailure = 3,

		/// <summary>
		/// The attempted asynchronous operation is still in progress.
		/// </summary>
		Pending = 4,

		/// <summary>
		/// The server response was unrecognized by the client.
		/// </summary>
		ProtocolError = 5,

		/// <summary>
		/// Specified proxy server name could not be resolved.
		/// </summary>
		ProxyNameResolutionFailure = 6,

		/// <summary>
		/// Receive by client failed.
		/// </summary>
		ReceiveFailure = 7,

		/// <summary>
		/// Operation aborted.
		/// </summary>
		/// <remarks>
		/// Synchronous operation was called by different thread.
		/// E.g. if one thread is downloading file and other
		/// thread calls Close method - first thread gets
		/// this exception.
		/// </remarks>
		OperationAborted = 8,

		/// <summary>
		/// An unclassifiable error occurred.
		/// </summary>
		UnclassifiableError = 9,

		/// <summary>
		///  Send by client failed.
		/// </summary>
		SendFailure = 10,

		/// <summary>
		/// The server response was not the expected response.
		/// </summary>
		ServerProtocolViolation = 11,

		/// <summary>
		/// Communication timeouted.
		/// </summary>
		/// <remarks>
		/// This usually means that the server no longer
		/// responds.
		/// </remarks>
		Timeout = 12,

		/// <summary>
		/// Asynchronous operation failed.
		/// </summary>
		AsyncError = 13,

		/// <summary>
		/// An operation failed.
		/// </summary>
		OperationFailure = 14
	}
}
