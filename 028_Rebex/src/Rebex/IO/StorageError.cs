/*
 * Error kinds carried by storage exceptions; FileSystemEventProxy throws VBC with InvalidHandle or
 * AccessDenied.
 */
namespace Rebex.IO
{
	// Specifies error for IOException.
	internal enum StorageError
	{
		Unknown,
		FileNotFound,
		PathNotFound,
		AccessDenied,
		InvalidHandle,
		AlreadyExists,
		DirectoryNotEmpty,
		DiskFull,
		SharingViolation,
		InvalidPath,
		NotSupported,
		EndOfFile,
		PathTooLong,
		Other
	}
}
