namespace Rebex.Net
{
	/// <summary>
	/// Detected server brand.
	/// </summary>
	internal enum SftpServerBrand
	{
		/// <summary>
		/// Cannot detect.
		/// </summary>
		Unknown,

		/// <summary>
		/// OpenSSH
		/// </summary>
		OpenSsh,

		/// <summary>
		/// GlobalSCAPE (VanDyke VShell) - old version.
		/// </summary>
		GlobalScapeOld,

		/// <summary>
		/// We Only Do (Are You FTP) #1.
		/// </summary>
		WeOnlyDo1,

		/// <summary>
		/// We Only Do (Are You FTP) #2.
		/// </summary>
		WeOnlyDo2,

		/// <summary>
		/// Shell.FTP
		/// </summary>
		ShellFtp,

		/// <summary>
		/// Bitvise SSH Server 3/4.
		/// </summary>
		BitVise34,

		/// <summary>
		/// Ipswitch WS_FTP Server.
		/// </summary>
		WsFtp,

		/// <summary>
		/// CoreFTP Server.
		/// </summary>
		CoreFTP,

		/// <summary>
		/// JSCAPE MFT Server.
		/// </summary>
		JScape,

		/// <summary>
		/// mod_sftp.
		/// </summary>
		ModSftp,

		/// <summary>
		/// GlobalSCAPE (VanDyke VShell) - new version.
		/// </summary>
		GlobalScapeNew,

		/// <summary>
		/// Bitvise SSH Server 5.
		/// </summary>
		BitVise5,

		/// <summary>
		/// VanDyke VShell (class=VShell).
		/// </summary>
		VShell,

		/// <summary>
		/// Axway SecureTransport Sftp Server.
		/// </summary>
		AxwaySecureTransport,

		/// <summary>
		/// PSFTPd SFTP Server.
		/// </summary>
		PSFTPd,

		/// <summary>
		/// Titan FTP Server.
		/// </summary>
		TitanFtp
	}
}
