namespace Rebex.Net;

/// <summary>
/// Specifies the exception status (general error type) which occurred.
/// </summary>
/// <overloads>
/// Specifies the exception status (general error type) which occurred.
/// </overloads>
public enum SftpExceptionStatus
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
	/// The name resolution (DNS) has failed while connecting to the server.
	/// </summary>
	NameResolutionFailure,
	/// <summary>
	/// A protocol error was detected.
	/// </summary>
	ProtocolError,
	/// <summary>
	/// The name resolution (DNS) has failed while connecting to the proxy.
	/// </summary>
	ProxyNameResolutionFailure,
	/// <summary>
	/// Asynchronous operation aborted.
	/// </summary>
	OperationAborted,
	/// <summary>
	/// Unclassifiable error.
	/// </summary>
	/// <remarks>
	/// Sometimes, it is not possible to classify an error into <see cref="F:Rebex.Net.SftpExceptionStatus.ConnectFailure" />,
	/// <see cref="F:Rebex.Net.SftpExceptionStatus.ConnectionClosed" />, <see cref="F:Rebex.Net.SftpExceptionStatus.SocketError" />,
	/// <see cref="F:Rebex.Net.SftpExceptionStatus.ProtocolError" />, or <see cref="F:Rebex.Net.SftpExceptionStatus.Timeout" />.
	/// Common examples are an <see cref="T:System.ObjectDisposedException">ObjectDisposedException</see>,
	/// <see cref="T:System.InvalidOperationException">InvalidOperationException</see>,
	/// <see cref="T:System.Security.SecurityException">SecurityException</see>, <see cref="T:System.ArgumentOutOfRangeException">ArgumentOutOfRangeException</see>, etc.
	/// Such inner exceptions are mapped into this status.
	/// </remarks>
	UnclassifiableError,
	/// <summary>
	/// The server has sent an unexpected response.
	/// </summary>
	ServerProtocolViolation,
	/// <summary>
	/// The timeout has been exceeded while waiting for a response.
	/// </summary>
	Timeout,
	/// <summary>
	/// An error has occurred in an asynchronous operation.
	/// </summary>
	AsyncError,
	/// <summary>
	/// SFTP operation failure
	/// </summary>
	OperationFailure
}
