using System;

namespace Rebex.Net
{
	/// <summary>
	/// Type of directory listing command to be used. Default is List.
	/// </summary>
	public enum FtpListingType
	{
		/// <summary>
		/// List (LIST).
		/// </summary>
		List = 0,

		/// <summary>
		/// Machine Processing List (MLSD). This command is not available on all servers.
		/// </summary>
		MachineProcessingList,

		/// <summary>
		/// List of file names only (NLST).
		/// </summary>
		NameList
	}
}
