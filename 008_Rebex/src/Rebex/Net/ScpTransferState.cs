namespace Rebex.Net;

/// <summary>
/// Specifies the current transfer state.
/// </summary>
public enum ScpTransferState
{
	/// <summary>
	/// No data are transferred and the connection is ready.
	/// </summary>
	None,
	/// <summary>
	/// A resource is being uploaded to the server.
	/// </summary>
	Uploading,
	/// <summary>
	/// A resource is being downloaded from the server.
	/// </summary>
	Downloading
}
