using System.ComponentModel;

namespace Rebex.Net;

/// <summary>
/// Specifies the current transfer state.
/// </summary>
[EditorBrowsable(EditorBrowsableState.Never)]
[Browsable(false)]
public enum SftpTransferState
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
