namespace Rebex.Net
{
	/// <summary>
	/// Specifies the exception status (general error type) of an SSH failure.
	/// </summary>
	public enum SshExceptionStatus
	{
		/// <summary>
		/// The connection to the server could not be established.
		/// </summary>
		ConnectFailure,
		/// <summary>
		/// The connection has been closed by the server, the client, or on the network.
		/// </summary>
		ConnectionClosed,
		/// <summary>
		/// An error has occurred in the socket layer.
		/// </summary>
		SocketError,
		/// <summary>
		/// A protocol error was detected.
		/// </summary>
		ProtocolError,
		/// <summary>
		/// Asynchronous operation aborted.
		/// </summary>
		OperationAborted,
		/// <summary>
		/// An error that fits none of the other statuses.
		/// </summary>
		UnclassifiableError,
		/// <summary>
		/// No response was received within the time-out period.
		/// </summary>
		Timeout,
		/// <summary>
		/// The server refused or failed the requested operation.
		/// </summary>
		OperationFailure,
		/// <summary>
		/// A message arrived that is not allowed at this point of the protocol.
		/// </summary>
		UnexpectedMessage,
		/// <summary>
		/// The server accepted the password but requires it to be changed.
		/// </summary>
		PasswordChangeRequired,
	}
}
