using System;
using System.ComponentModel;

namespace Rebex.IO.Compression
{

	[Flags]
	public enum ZipLocalHeaderVerificationModes
	{
		None = 0,
		Crc = 1, CompressedLength = 2, UncompressedLength = 4,
		All = Crc | CompressedLength | UncompressedLength,
	}

	public enum Zip64Mode { Auto = 0, Never = 1, Always = 2, }

	public enum ArchiveAccessMode { Auto = 0, Read = 1, ReadWrite = 2, }

	[idwzl.sbqmv(false)]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public enum ArchiveActionOnExistingFile { ThrowException = 0, SkipAll = 1, OverwriteAll = 2, OverwriteOlder = 3, OverwriteDifferentSize = 4, }

	public enum ArchiveIntegrityCheckStatus { Success = 0, Warning = 1, Failure = 2, }

	public enum ArchiveItemType { File = 1, Directory = 2, Unknown = 4, Link = 8, }

	[Flags]
	public enum ArchiveItemTypes { Files = 1, Directories = 2, Links = 8, Unknown = 4, All = Files | Directories | Links | Unknown, }

	[idwzl.sbqmv(false)]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public enum ArchiveLinkMode { FollowLinks = 0, SkipLinks = 1, ThrowExceptionOnLinks = 2, }

	public enum ArchiveOpenMode { OpenOrCreate = 0, CreateNew = 1, Create = 2, Open = 3, Truncate = 5, }

	public enum ArchiveOperation { None = 0, Add = 1, Extract = 2, Delete = 3, Save = 4, Close = 5, GetItems = 6, }

	public enum ArchiveOperationStep
	{
		HierarchyRetrieving = 1,
		HierarchyRetrieved = 2,
		HierarchyRetrievalFailed = 3,
		FileChecking = 4,
		FileProcessing = 5,
		FileProcessed = 6,
		FileSkipped = 7,
		FileProcessingFailed = 8,
		DirectoryChecking = 9,
		DirectoryCreated = 10,
		DirectorySkipped = 11,
		DirectoryCreationFailed = 12,
		FileDataBlockProcessed = 13,
		FileDeleted = 14,
		DirectoryDeleted = 15,
		DirectoryRetrievalStarted = 16,
		DirectoryRetrieved = 17,
		DirectoryRetrievalSkipped = 18,
		DirectoryRetrievalFailed = 19,
	}

	[Flags]
	public enum ArchivePasswordActions { UsePassword = 1, SkipFile = 2, Cancel = 4, }

	public enum ArchivePasswordReason { PasswordRequired = 0, IncorrectPasswordOrCorruptedData = 1, }

	[Flags]
	public enum ArchiveProblemActions
	{
		Skip = 1,
		Overwrite = 4,
		OverwriteIfOlder = 8,
		OverwriteIfDifferentSize = 16,
		OverwriteIfDifferentChecksum = 1024,
		Rename = 32,
		Retry = 64,
		FollowLink = 128,
		Cancel = 256,
		ThrowException = 32768,
	}

	public enum ArchiveProblemType
	{
		FileExists = 1,
		LinkDetected = 2,
		InfiniteLoopDetected = 3,
		CannotCreateDirectory = 4,
		CannotProcessFile = 5,
		CannotReadFromDirectory = 6,
		CannotFindFile = 7,
		FileNameIsInvalid = 8,
		DirectoryNameIsInvalid = 9,
		CannotFindDirectory = 10,
		CannotFindLink = 11,
		CannotResolveLink = 12,
		NotFileOrDirectory = 13,
		OperationCanceled = 14,
		UnsupportedFeature = 15,
		CannotDeleteFile = 16,
		CannotDeleteDirectory = 17,
		OperationFailure = 100,
		AnotherOperationPending = 101,
		CorruptedArchive = 102,
		CrcCheckFailed = 103,
		ItemNotFound = 104,
		InvalidPath = 105,
		CannotDeleteNotEmptyDirectory = 106,
		CannotOpenArchiveForWriting = 107,
		IncorrectPasswordOrCorruptedData = 108,
		PasswordInconsistence = 109,
		InternalError = 999,
		DemoExpired = 1000,
	}

	public enum ArchiveSaveAction { Auto = 0, None = 1, Shrink = 2, }

	public enum ArchiveSaveMode { Immediate = 0, Delayed = 1, }

	public enum ArchiveStreamCloseMode
	{
		Close = 0,

		LeaveOpen = 1,
	}

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[idwzl.sbqmv(false)]
	public enum ArchiveTraversalMode { Recursive = 0, NonRecursive = 1, DeepMatch = Recursive | 8, }

	public enum ArchiveUnsupportedFeatureExtractMode { ThrowException = 0, SkipAll = 1, }

	public enum ChecksumVerificationMode { Extract = 0, AddAndExtract = 1, }

	public enum CompressionMethod
	{
		NoCompression = 0,
		Deflate = 8,
		EnhancedDeflate = 9,
	}

	public enum EncryptionAlgorithm { None = 0, Unknown = 1, Aes128 = 2, Aes192 = 3, Aes256 = 4, Zip20 = 5, }
}
namespace Rebex.IO.Compression.Streams
{
	public enum CompressionFormat { Deflate = 0, Zlib = 1, Gzip = 2, }

	public enum OpenMode { Read = 0, Write = 1, }
}
