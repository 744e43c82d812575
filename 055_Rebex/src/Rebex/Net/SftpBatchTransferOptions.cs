using System;

namespace Rebex.Net
{
	/// <summary>
	///	Options for <see cref="Sftp.GetFiles(string[],string,SftpBatchTransferOptions,SftpBatchTransferProblemType,bool,SftpBatchTransferAction,bool,SftpBatchTransferAction)"/>
	///	and <see cref="Sftp.PutFiles(string[],string,SftpBatchTransferOptions,SftpBatchTransferProblemType,bool,SftpBatchTransferAction,bool,SftpBatchTransferAction)"/> methods.
	/// </summary>
	/// <seealso cref="Sftp.PutFiles(string[],string)">
	/// Transfers a local file or a set of local files to the destination directory using the specified settings.
	/// </seealso>
	/// <seealso cref="Sftp.GetFiles(string[],string)">
	/// Transfers a local file or a set of local files to the destination directory using the specified settings.
	/// </seealso>
	[Flags]
	public enum SftpBatchTransferOptions : int
	{
		/// <summary>
		/// None.
		/// </summary>
		Default			= 0,

		/// <summary>
		/// Recursive transfer (files and subdirectories are transferred).
		/// </summary>
		Recursive		= 0x00001,

		/// <summary>
		/// Silently skip symbolic links.
		/// </summary>
		SkipLinks		= 0x00002,

		/// <summary>
		/// Throw an exception on symbolic link.
		/// </summary>
		ThrowExceptionOnLinks = 0x00004,

		/// <summary>
		/// X-copy mode (recursive, and replacing newer files).
		/// </summary>
		XCopy			= 0x00009,
	}
}
