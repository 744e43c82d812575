using System;
using System.Resources;
#if ASYNC
#endif

namespace Rebex
{
	#region Enums
	/// <summary>
	/// A bitmask of actions which may be performed after encountering a problem during batch upload or download.
	/// If more than one action is allowed, the first action will be tried, and in case of failure, other actions may be used.
	/// </summary>
	[Flags]
	internal enum BatchProblemReactions
	{
		/// <summary>
		/// Skip this item (file or folder).
		/// </summary>
		Skip = 0x0001,

		/// <summary>
		/// Append data to existing destination file (resume upload/download)
		/// </summary>
		Append = 0x0002,

		/// <summary>
		/// Overwrite existing destination file.
		/// </summary>
		Overwrite = 0x0004,

		/// <summary>
		/// Overwrite existing destination file only if it is older than the source.
		/// </summary>
		OverwriteIfOlder = 0x0008,

		/// <summary>
		/// Overwrite existing destination file only if it has different size than the source.
		/// </summary>
		OverwriteIfDifferentSize = 0x0010,

		/// <summary>
		/// Rename destination file (appending increasing number).
		/// </summary>
		Rename = 0x0020,

		/// <summary>
		/// Retry the failed transfer.
		/// </summary>
		Retry = 0x0040,

		/// <summary>
		/// Follow a symbolic link.
		/// </summary>
		FollowLink = 0x0080,

		/// <summary>
		/// Cancel the operation.
		/// </summary>
		Cancel = 0x0100,

		/// <summary>
		/// Resume the transfer from position where it was interrupted.
		/// </summary>
		Resume = 0x0200,

		/// <summary>
		/// Overwrite existing destination file only if it has a different checksum than the source.
		/// </summary>
		OverwriteIfDifferentChecksum = 0x0400,

		/// <summary>
		/// Fail the operation due to exception thrown by control operation handler.
		/// </summary>
		Fail = 0x8000,

		/// <summary>
		/// A combination of <see cref="BatchProblemReactions.Skip"/> and <see cref="BatchProblemReactions.Rename"/>.
		/// </summary>
		SkipRename = Skip | Rename,

		/// <summary>
		/// A combination of <see cref="BatchProblemReactions.Skip"/> and <see cref="BatchProblemReactions.Retry"/>.
		/// </summary>
		SkipRetry = Skip | Retry,

		/// <summary>
		/// A combination of <see cref="BatchProblemReactions.Skip"/>, <see cref="BatchProblemReactions.Retry"/> and <see cref="BatchProblemReactions.Rename"/>.
		/// </summary>
		SkipRetryRename = Skip | Retry | Rename,

		/// <summary>
		/// A combination of <see cref="BatchProblemReactions.Skip"/>, <see cref="BatchProblemReactions.Retry"/> and <see cref="BatchProblemReactions.FollowLink"/>.
		/// </summary>
		SkipRetryFollowLink = Skip | Retry | FollowLink,

		/// <summary>
		/// A combination of <see cref="BatchProblemReactions.Overwrite"/>, <see cref="BatchProblemReactions.OverwriteIfOlder"/>,
		/// <see cref="BatchProblemReactions.OverwriteIfDifferentSize"/> and <see cref="BatchProblemReactions.OverwriteIfDifferentChecksum"/>.
		/// </summary>
		AllOverwrites = Overwrite | OverwriteIfOlder | OverwriteIfDifferentSize | OverwriteIfDifferentChecksum
	}
	#endregion
}
