namespace Rebex.Net
{
	/// <summary>
	/// Constants that describe type of FTP directory listing.
	/// </summary>
	public enum FtpListingType
	{
		/// <summary>
		///   Usually standard Unix 'ls -l' output, but the format can vary from
		///   server to server.
		/// </summary>
		List = 0,

		/// <summary>
		///   The standardized list format.
		/// </summary>
		/// <remarks>
		///   MachineProcessingList (MLSD) supports standardized mode for listing.
		///   It is programitaclly easy to parse and does not deppend on dfferent
		///   languages of the servers. MLSD is described in RFC 3659 and should
		///   be supported by most modern servers.
		/// </remarks>
		MachineProcessingList = 1,

		/// <summary>
		///   another standardized format.
		/// </summary>
		/// <remarks>
		///   NameList (NLST) is supported by most FTP servers. However, this makes no
		///   difference between files and directories. Thus ListItem properties can
		///   return wrong value. It is recomanded to use MachineProcessingList
		///   instead.
		/// </remarks>
		NameList = 2
	}
}
