namespace Rebex.Net;

/// <summary>
/// Identifies the type of the operating system running on the SFTP server.
/// </summary>
public enum SftpServerType
{
	/// <summary>The type of the operating system running on the SFTP server cannot be determined.</summary>
	Unknown,
	/// <summary>The SFTP server is running on a Windows-based operating system.</summary>
	Windows,
	/// <summary>The SFTP server is running on a Unix-like operating system.</summary>
	Unix
}
