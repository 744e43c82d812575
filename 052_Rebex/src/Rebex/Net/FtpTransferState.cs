namespace Rebex.Net
{
	/// <summary>
	/// Constants that describe kind of currently transferred data.
	/// </summary>
	public enum FtpTransferState
	{
		/// <summary>
		/// No transfer is in progress.
		/// </summary>
		None = 0,

		/// <summary>
		/// File is being uploaded to server.
		/// </summary>
		Uploading,

		/// <summary>
		/// File is being downloaded from server.
		/// </summary>
		Downloading
	}
}
