namespace Rebex.Net;

/// <summary>
/// Specifies the current connection state of an SCP client.
/// </summary>
public enum ScpState
{
	/// <summary>
	/// No connection is currently established, or the connection has been gracefully closed.
	/// </summary>
	Disconnected,
	/// <summary>
	/// An asynchronous connection request is currently in progress.
	/// </summary>
	Connecting,
	/// <summary>
	/// A connection has been established with a server, but no authentication is performed.
	/// </summary>
	Connected,
	/// <summary>
	/// Authentication has completed, and the client is ready to accept commands.
	/// </summary>
	Ready,
	/// <summary>
	/// The connection has been disposed (explicitly by the user or implicitly by a communication error).
	/// </summary>
	Disposed
}
