/*
 * Bit flags for ways to react to a batch problem. Fail is bit 15, and the combined members merge
 * skip, retry, rename and follow-link, or all four overwrite variants.
 */
using System;

namespace Rebex.IO
{
	[Flags]
	internal enum BatchProblemReactions
	{
		Skip = 1,
		Append = 2,
		Overwrite = 4,
		OverwriteIfOlder = 8,
		OverwriteIfDifferentSize = 16,
		Rename = 32,
		Retry = 64,
		FollowLink = 128,
		Cancel = 256,
		Resume = 512,
		OverwriteIfDifferentChecksum = 1024,
		Fail = 32768,
		SkipRename = Skip | Rename,
		SkipRetry = Skip | Retry,
		SkipRetryRename = Skip | Retry | Rename,
		SkipRetryFollowLink = Skip | Retry | FollowLink,
		AllOverwrites = Overwrite | OverwriteIfOlder | OverwriteIfDifferentSize | OverwriteIfDifferentChecksum,
	}
}
