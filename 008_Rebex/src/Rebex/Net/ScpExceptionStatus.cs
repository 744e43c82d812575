namespace Rebex.Net;

/// <summary>
/// Specifies the exception status (general error type) which occurred.
/// </summary>
/// <overloads>
/// Specifies the exception status (general error type) which occurred.
/// </overloads>
public enum ScpExceptionStatus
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
	/// The server has sent an unexpected response or failed to send a response.
	/// </summary>
	ProtocolError,
	/// <summary>
	/// The name resolution (DNS) has failed while connecting to the proxy.
	/// </summary>
	ProxyNameResolutionFailure,
	/// <summary>
	/// Unclassifiable error.
	/// </summary>
	/// <remarks>
	/// Sometimes, it is not possible to classify an error into <see cref="F:Rebex.Net.ScpExceptionStatus.ConnectFailure" />,
	/// <see cref="F:Rebex.Net.ScpExceptionStatus.ConnectionClosed" />, <see cref="F:Rebex.Net.ScpExceptionStatus.SocketError" />,
	/// <see cref="F:Rebex.Net.ScpExceptionStatus.ProtocolError" />, or <see cref="F:Rebex.Net.ScpExceptionStatus.Timeout" />.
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
	/// SCP operation failure
	/// </summary>
	OperationFailure
}
