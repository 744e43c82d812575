namespace Rebex.Net
{
	/// <summary>
	/// This enumeration contains possible SMTP exception cases.
	/// </summary>
	public enum SmtpExceptionStatus
	{
		/// <summary>
		/// The connection refused.
		/// </summary>
		ConnectFailure,

		/// <summary>
		/// The connection was closed.
		/// </summary>
		ConnectionClosed,

		/// <summary>
		/// An internal socket error occurred.
		/// </summary>
		SocketError,

		/// <summary>
		/// The name resolution failed.
		/// </summary>
		NameResolutionFailure,

		/// <summary>
		/// An internal buffer or queue overflow occurred.
		/// </summary>
		Pending,

		/// <summary>
		/// SMTP protocol error occurred.
		/// </summary>
		ProtocolError,

		/// <summary>
		/// The name resolution of the proxy server failed.
		/// </summary>
		ProxyNameResolutionFailure,

		/// <summary>
		/// An internal error occurred while the <see cref="SmtpClient"/> was receiving a message.
		/// </summary>
		ReceiveFailure,

		/// <summary>
		/// An operation aborted by the user.
		/// </summary>
		OperationAborted,

		/// <summary>
		/// The reason of SMTP error is not clear.
		/// </summary>
		UnclassifiableError,

		/// <summary>
		/// An internal error occurred while the <see cref="SmtpClient"/> object was sending a message.
		/// </summary>
		SendFailure,

		/// <summary>
		/// SMTP protocol error occurred.
		/// </summary>
		ServerProtocolViolation,

		/// <summary>
		/// The operation has timed-out.
		/// </summary>
		Timeout,

		/// <summary>
		/// An error occurred in the asynchronous threads which are being used by <see cref="SmtpClient"/> object.
		/// </summary>
		AsyncError,

		/// <summary>
		/// SMTP operation failed.
		/// </summary>
		OperationFailure,
	}
}
