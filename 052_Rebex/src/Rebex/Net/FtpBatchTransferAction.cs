using System;

namespace Rebex.Net
{
	/// <summary>
	/// Constants that describe action taken when target file already exists.
	/// </summary>
	/// <remarks>
	/// A file already exists if there is a file with the same name in the
	/// uplod folder, or download folder.
	/// </remarks>
	[Flags]
	public enum FtpBatchTransferAction
	{
		/// <summary>
		/// Skips file.
		/// </summary>
		Skip = 0x0001,

		/// <summary>
		/// Overwrites existing file.
		/// </summary>
		Overwrite = 0x0004,

		/// <summary>
		/// Overwrites file only if source file is newer than target file.
		/// </summary>
		OverwriteIfOlder = 0x0008,

		/// <summary>
		/// Overwrites file only if source file is different than target file.
		/// </summary>
		OverwriteIfDifferentSize = 0x0010,

		/// <summary>
		/// Uploads file with different name.
		/// </summary>
		Rename = 0x0020,

		/// <summary>
		/// Retries transfer.
		/// </summary>
		Retry = 0x0040,
		/// <summary>
		/// Values are single bits except ThrowException, so handlers may combine several actions
		/// into one value.
		/// </summary>
		FollowLink = 0x0080,

		/// <summary>
		/// Throws an exception.
		/// </summary>
		ThrowException = 0x8000
	}
}
