namespace Rebex.Net;

/// <summary>
/// Defines error codes returned by the SFTPv3 server.
/// </summary>
public enum SftpErrorCode
{
	/// <summary>Unknown error has occurred.</summary>
	UnknownError,
	/// <summary>End of file has been reached while reading a file.</summary>
	EndOfFile,
	/// <summary>No such file or directory exists.</summary>
	NoSuchFile,
	/// <summary>A permission error (such as insufficient user privileges) occurred.</summary>
	PermissionDenied,
	/// <summary>An unspecified error has occurred.</summary>
	Failure,
	/// <summary>A message of unrecognized format has been received.</summary>
	BadMessage,
	/// <summary>No connection is currently established.</summary>
	NoConnection,
	/// <summary>Connection has been lost unexpectedly (server shutdown, network error, server error, etc.).</summary>
	ConnectionLost,
	/// <summary>The requested operation is not supported by the server.</summary>
	UnsupportedOperation
}
