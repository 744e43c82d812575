namespace Rebex.Net
{
	/// <summary>
	/// Constants that describe FTP connection.
	/// </summary>
	public enum FtpConnection
	{
		/// <summary>
		/// FTP control connection.
		/// </summary>
		Control = 1,

		/// <summary>
		/// FTP data connection.
		/// </summary>
		Data
	}
}
