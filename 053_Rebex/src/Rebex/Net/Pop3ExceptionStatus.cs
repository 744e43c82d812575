namespace Rebex.Net
{
	using System;
	using System.CodeDom.Compiler;

	/// <summary>
	/// Specifies the reason that a POP3 operation threw an exception.
	/// </summary>
	public enum Pop3ExceptionStatus
	{
		/// <summary>
		/// Server could not be reached, the connection request timed out, or no response was received within the timeout period.
		/// </summary>
		ConnectFailure,

		/// <summary>
		/// Server has unexpectedly closed the POP3 connection.
		/// </summary>
		ConnectionClosed,

		/// <summary>
		/// Socket error occurred, check <see cref="Exception.InnerException"/> property for more information.
		/// </summary>
		SocketError,

		/// <summary>
		/// The host name cannot be resolved.
		/// </summary>
		NameResolutionFailure,

		/// <summary>
		/// Another command is already running.
		/// </summary>
		Pending,

		/// <summary>
		/// An error has occurred during POP3 protocol processing.
		/// </summary>
		ProtocolError,

		/// <summary>
		/// The proxy host name cannot be resolved.
		/// </summary>
		ProxyNameResolutionFailure,

		/// <summary>
		/// Operation was aborted by user (<see cref="Pop3.Abort()"/> method) or global timeout (<see cref="Pop3.AbortTimeout"/> property).
		/// </summary>
		OperationAborted,

		/// <summary>
		/// An error was detected which is not classified.
		/// More information is possibly provided in <see cref="Exception.Message"/>
		/// </summary>
		UnclassifiableError,

		/// <summary>
		/// Server sent an unexpected (probably syntactically illegal) response.
		/// </summary>
		ServerProtocolViolation,

		/// <summary>
		/// Communication channel timeout elapsed.
		/// </summary>
		Timeout,

		/// <summary>
		/// An error has occurred during an asynchronous operation.
		/// </summary>
		AsyncError,

		/// <summary>
		/// The operation cannot be performed before a successful login.
		/// </summary>
		LoginRequired,

		/// <summary>
		/// Operation failed on the server.
		/// </summary>
		/// <remarks>
		/// This status is returned when the requested operation fails due to an application-layer error,
		/// e.g. if the user does not have enough rights to perform the operation.
		/// </remarks>
		OperationFailure
	}
}
