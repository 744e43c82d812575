using System;

namespace Rebex.Net
{
	/// <summary>
	///	Defines how <see cref="Sftp.GetFiles(string[],string,SftpBatchTransferOptions,SftpBatchTransferProblemType,bool,SftpBatchTransferAction,bool,SftpBatchTransferAction)"/>
	///	and <see cref="Sftp.PutFiles(string[],string,SftpBatchTransferOptions,SftpBatchTransferProblemType,bool,SftpBatchTransferAction,bool,SftpBatchTransferAction)"/>
	///	methods respond to problems encountered during batch file transfer.
	/// </summary>
	/// <seealso cref="Sftp.GetFiles(string[],string,SftpBatchTransferOptions,SftpBatchTransferProblemType,bool,SftpBatchTransferAction,bool,SftpBatchTransferAction)">
	/// Transfers a local file or a set of local files to the destination directory using the specified settings.
	/// </seealso>
	/// <seealso cref="Sftp.PutFiles(string[],string,SftpBatchTransferOptions,SftpBatchTransferProblemType,bool,SftpBatchTransferAction,bool,SftpBatchTransferAction)">
	/// Transfers a local file or a set of local files to the destination directory using the specified settings.
	/// </seealso>
	[Flags]
	public enum SftpBatchTransferAction : int
	{
		/// <summary>
		/// Skip.
		/// </summary>
		Skip			= 0x00001,

		/// <summary>
		/// Overwrite.
		/// </summary>
		Overwrite		= 0x00004,

		/// <summary>
		/// Overwrite if older.
		/// </summary>
		OverwriteIfOlder = 0x00008,

		/// <summary>
		/// Overwrite if different size.
		/// </summary>
		OverwriteIfDifferentSize = 0x00010,

		/// <summary>
		/// Rename (auto-rename the destination file).
		/// </summary>
		Rename			= 0x00020,

		/// <summary>
		/// Retry the operation.
		/// </summary>
		Retry			= 0x00040,

		/// <summary>
		/// Retry the operation and follow links.
		/// </summary>
		FollowLink		= 0x00080,

		/// <summary>
		/// Plan the transfer again (accepted by the problem event's Action setter; no batch offers it).
		/// </summary>
		ReplanIterate	= 0x00100,

		/// <summary>
		/// Throw an exception. (Default action)
		/// </summary>
		ThrowException	= 0x08000,
	}
}
