using System;

namespace Rebex.Net
{
	/// <summary>
	/// Defines the set of actions to react on the specified problem.
	/// </summary>
	[Flags]
	public enum FtpBatchTransferAction
	{
		/// <summary>
		/// Skip problematic file or directory.
		/// </summary>
		Skip = 0x00000001,

		/// <summary>
		/// Overwrite the file.
		/// </summary>
		Overwrite = 0x00000004,

		/// <summary>
		/// Overwrite the file if target version is older.
		/// </summary>
		OverwriteIfOlder = 0x00000008,

		/// <summary>
		/// Overwrite the file if target version does not have the same size.
		/// </summary>
		OverwriteIfDifferentSize = 0x00000010,

		/// <summary>
		/// Rename (generate file unique name and process the file).
		/// </summary>
		Rename = 0x00000020,

		/// <summary>
		/// Retry (this option should be accompanied with modifications that has to be done by Ftp client as issued by OnProblemDetected executing Ftp client).
		/// </summary>
		Retry = 0x00000040,

		/// <summary>
		/// Download according to the link.
		/// </summary>
		FollowLink = 0x00000080,

		/// <summary>
		/// File (directory) should be resumed if possible.
		/// </summary>
		Resume = 0x00000200,

		/// <summary>
		/// Indicates that command should end with exception (this is done by default and command does not have to be used to cause such a behavior as it is the default mode).
		/// </summary>
		ThrowException = 0x8000,
	}
}
