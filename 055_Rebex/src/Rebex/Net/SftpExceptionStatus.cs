namespace Rebex.Net
{
	/// <summary>
	/// Represents the SFTP error category.
	/// </summary>
	public enum SftpExceptionStatus : int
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
		/// Socket event. Usually specifies the reason why the connection cannot be established.
		/// </summary>
		SocketError,
		/// <summary>
		/// Generic name resolution failure.
		/// </summary>
		NameResolutionFailure,
		/// <summary>
		/// SFTP protocol error.
		/// </summary>
		ProtocolError,
		/// <summary>
		/// Proxy name resolution failure.
		/// </summary>
		ProxyNameResolutionFailure,
		/// <summary>
		/// Aborted operation.
		/// </summary>
		OperationAborted,
		/// <summary>
		/// Unclassifiable error. For more details, see the supplementary reason code.
		/// </summary>
		UnclassifiableError,
		/// <summary>
		/// SFTP protocol violation detected on the server.
		/// </summary>
		ServerProtocolViolation,
		/// <summary>
		/// Connect operation and asynchronous executions are subject to timeouts
		/// that are specified in the Sftp.Timeout property.
		/// </summary>
		Timeout,
		/// <summary>
		/// An exception has occurred while processing the TransferQueue.
		/// </summary>
		AsyncError,
		/// <summary>
		/// Exception status that provides detailed information about internal problem.
		/// </summary>
		OperationFailure
	}
}
