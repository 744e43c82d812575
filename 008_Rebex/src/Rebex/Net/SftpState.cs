using System.ComponentModel;

namespace Rebex.Net;

/// <summary>
/// Specifies the current connection state of an SFTP client.
/// </summary>
[EditorBrowsable(EditorBrowsableState.Never)]
[Browsable(false)]
public enum SftpState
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
	/// A connection has been established with an SFTP server, but no authentication is performed.
	/// </summary>
	Connected,
	/// <summary>
	/// Authentication has completed, and the client is ready to accept SFTP commands.
	/// </summary>
	Ready,
	/// <summary>
	/// The connection has been disposed (explicitly by the user or implicitly by a communication error).
	/// </summary>
	Disposed
}
