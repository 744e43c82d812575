/*
 * Bit flags for the actions that can answer a batch transfer problem; each single bit has the same
 * value as in the public FtpBatchTransferAction.
 */
namespace FtpInternal
{
	enum BatchTransferAction
	{
		None = 0x0000,
		Skip = 0x0001,
		Append = 0x0002,
		Overwrite = 0x0004,
		OverwriteOlder = 0x0008,
		OverwriteDifferentSize = 0x0010,
		Rename = 0x0020,
		Retry = 0x0040,
		FollowLink = 0x0080,
		ThrowException = 0x8000,
		SkipRename = Skip | Rename,
		SkipRetry = Skip | Retry,
		SkipRetryRename = Skip | Retry | Rename,
		SkipRetryFollowLink = Skip | Retry | FollowLink,
		/// <summary>
		/// AllOverwrites is 0x1C, the three overwrite bits together.
		/// </summary>
		AllOverwrites = Overwrite | OverwriteOlder |OverwriteDifferentSize
	}
}
