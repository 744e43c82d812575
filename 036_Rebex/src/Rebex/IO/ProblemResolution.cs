using System;
namespace Rebex.IO
{
	/// <summary>
	/// Specifies the action to be taken.
	/// </summary>
	[Flags]
	internal enum ProblemResolution
	{
		/// <summary>
		/// No action has been taken.
		/// </summary>
		None = 0,

		/// <summary>
		/// Skip the file and continue with the next one.
		/// </summary>
		Skip = 1,

		/// <summary>
		/// Open existing file and append data to its end.
		/// </summary>
		Append = 2,

		/// <summary>
		/// Overwrite the target file on the file system.
		/// </summary>
		Overwrite = 4,

		/// <summary>
		/// Overwrite the target file on the file system only if the source file is more recent.
		/// </summary>
		OverwriteOlder = 8,

		/// <summary>
		/// Overwrite the target file on the file system only if the source and the target files have different sizes.
		/// </summary>
		OverwriteDifferentSize = 16,

		/// <summary>
		/// Rename the new file.
		/// </summary>
		Rename = 32,

		/// <summary>
		/// Retry the failed operation.
		/// </summary>
		Retry = 64,

		/// <summary>
		/// Follow the file system link.
		/// </summary>
		FollowLink = 128,

		/// <summary>
		/// Throw an exception.
		/// </summary>
		ThrowException = 32768,

		/// <summary>
		/// Skip or rename.
		/// </summary>
		SkipRename = Skip | Rename,

		/// <summary>
		/// Skip or retry.
		/// </summary>
		SkipRetry = Skip | Retry,

		/// <summary>
		/// Skip, retry or rename.
		/// </summary>
		SkipRetryRename = Skip | Retry | Rename,

		/// <summary>
		/// Skip, retry or follow the link.
		/// </summary>
		SkipRetryFollowLink = Skip | Retry | FollowLink,

		/// <summary>
		/// All overwrite options.
		/// </summary>
		AllOverwrites = Overwrite | OverwriteOlder | OverwriteDifferentSize
	}
}
