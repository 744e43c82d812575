/*
 * Declares the public enums for file transfer, deletion, traversal, comparison, link handling and
 * checksums, plus two internal enums for file-system error status and item type. The enums are
 * plain value sets with no behaviour of their own.
 */
using System;
// ReSharper disable ArrangeThisQualifier


namespace Rebex.IO
{
	public enum ActionOnExistingFiles : int
	{
		ThrowException = 0,
		SkipAll = 1,
		OverwriteAll = 2,
		OverwriteOlder = 3,
		OverwriteDifferentSize = 4,
		ResumeIfPossible = 5,
		Rename = 6,
		OverwriteDifferentChecksum = 7,
	}

	/// <summary>
	/// Values are not contiguous and SHA224 = 2 is listed after MD5. Casting 6 or 8 to this type
	/// gives a value with no name.
	/// </summary>
	public enum ChecksumAlgorithm : int
	{
		/// <summary>
		/// Tag of checksum values made internally (qkgxu.Checksum's internal constructor).
		/// </summary>
		Hash = 0,
		SHA1 = 1,
		SHA256 = 3,
		SHA384 = 4,
		SHA512 = 5,
		MD5 = 7,
		SHA224 = 2,
		CRC32 = 9,
	}

	public enum DeleteProgressState : int
	{
		FileDeleting = 1,
		FileDeleted = 2,
		DirectoryProcessing = 3,
		DirectoryDeleted = 4,
		DeleteCompleted = 5,
	}

	public enum FileSetMatchMode : int
	{
		MatchFile = 1,
		MatchDirectory = 2,
		TraverseDirectory = 3,
	}

	public enum FileSystemItemComparerType : int
	{
		Name = 0,
		Length = 1,
		CreationTime = 2,
		LastWriteTime = 3,
		LastAccessTime = 4,
		FileType = 5,
	}

	[System.Reflection.Obfuscation(Exclude = true)]
	internal enum FilesystemExceptionStatus : int
	{
		Unspecified = 0,
		FileNotFound = 1,
		PathNotFound = 2,
		AccessDenied = 3,
		InvalidHandle = 4,
		SeekFault = 5,
		WriteFault = 6,
		ReadFault = 7,
		SharingViolation = 8,
		DiskFull = 9,
		AlreadyExists = 10,
		OpenFailed = 11,
		InvalidPath = 12,
		DirectoryNotEmpty = 13,
		OperationCanceled = 14,
		CustomError = 15,
	}

	/// <summary>
	/// All is 7, the OR of CreationTime 1, LastWriteTime 2 and LastAccessTime 4, so it selects all
	/// three timestamps.
	/// </summary>
	[Flags]
	public enum ItemDateTimes : int
	{
		None = 0,
		CreationTime = 1,
		LastWriteTime = 2,
		LastAccessTime = 4,
		All = 7,
	}

	internal enum ItemType : int
	{
		File = 0,
		Directory = 1,
		Device = 2,
		Offline = 3,
	}

	public enum LinkProcessingMode : int
	{
		FollowLinks = 0,
		SkipLinks = 1,
		ThrowExceptionOnLinks = 2,
	}

	public enum LinkType : int
	{
		Symbolic = 0,
		Hard = 1,
	}

	public enum MoveMode : int
	{
		All = 0,
		FilesOnly = 1,
	}

	/// <summary>
	/// The values are distinct powers of two, so they can be combined bitwise by casting. Without a
	/// Flags attribute, ToString prints a combined value such as 3 as a number rather than as
	/// names.
	/// </summary>
	public enum OverwriteCondition : int
	{
		None = 0,
		SizeDiffers = 1,
		Older = 2,
		ChecksumDiffers = 4,
	}

	public enum TransferAction : int
	{
		Uploading = 1,
		Downloading = 2,
		Deleting = 3,
		Listing = 4,
	}

	public enum TransferMethod : int
	{
		Copy = 0,
		Move = 1,
	}

	/// <summary>
	/// Each value is its own bit, from 1 up to 128, so several reactions can be carried in one int
	/// by OR-ing them.
	/// </summary>
	public enum TransferProblemReaction : int
	{
		Cancel = 1,
		Fail = 2,
		Skip = 4,
		Retry = 8,
		Overwrite = 16,
		Rename = 32,
		Resume = 64,
		FollowLink = 128,
	}

	public enum TransferProgressState : int
	{
		DirectoryProcessing = 1,
		FileTransferring = 2,
		FileTransferred = 3,
		DataBlockProcessed = 4,
		TransferCompleted = 5,
	}

	public enum TraversalMode : int
	{
		Recursive = 0,
		NonRecursive = 1,
		MatchFilesShallow = 2,
		MatchFilesDeep = 3,
	}

	public enum TraversingState : int
	{
		HierarchyRetrieving = 1,
		HierarchyRetrieved = 2,
		DirectoryRetrieving = 3,
		DirectoryRetrieved = 4,
	}
}
