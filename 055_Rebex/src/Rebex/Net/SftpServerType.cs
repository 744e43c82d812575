namespace Rebex.Net
{
	/// <summary>
	/// Defines the known server SFTP implementations.
	/// </summary>
	public enum SftpServerType : int
	{
		/// <summary>
		/// Server type cannot be recognized. Either the server
		/// is not SFTP server, or the server type is not supported.
		/// </summary>
		Unknown,
		/// <summary>
		/// Standard SFTP of Windows platform (e.g. Rebex SFTP server, F-Secure SSH server).
		/// </summary>
		Windows,
		/// <summary>
		/// Standard SFTP of Unix platform (e.g. OpenSSH server, SSH Tectia server).
		/// </summary>
		Unix,
	}
}
