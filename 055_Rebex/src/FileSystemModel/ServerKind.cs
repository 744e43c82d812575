namespace FileSystemModel
{
	/// <summary>
	/// Values are explicit and not in product order, so new servers must take a fresh number rather
	/// than reuse or shift existing ones.
	/// </summary>
	internal enum ServerKind
	{
		/// <summary>
		/// Server has not been recognized.
		/// </summary>
		Unknown = 0,
		/// <summary>
		/// OpenSSH.
		/// </summary>
		OpenSsh = 1,
		/// <summary>
		/// GlobalScape EFT (older).
		/// </summary>
		GlobalScapeOld = 2,
		/// <summary>
		/// WeOnlyDo (1).
		/// </summary>
		WeOnlyDo1 = 3,
		/// <summary>
		/// WeOnlyDo (2).
		/// </summary>
		WeOnlyDo2 = 4,
		/// <summary>
		/// ShellFTP.
		/// </summary>
		ShellFtp = 5,
		/// <summary>
		/// BitVise.
		/// </summary>
		BitVise = 6,
		/// <summary>
		/// /n software WsFTP Server.
		/// </summary>
		WsFtp = 7,
		/// <summary>
		/// Core FTP - SFTP Server.
		/// </summary>
		CoreFTP = 8,
		/// <summary>
		/// jSCAPE - MFT Server.
		/// </summary>
		JScape = 9,
		/// <summary>
		/// ModSFTP.
		/// </summary>
		ModSftp = 10,
		/// <summary>
		/// GlobalScape EFT (newer).
		/// </summary>
		GlobalScapeNew = 11,
	}
}
