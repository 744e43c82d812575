/*
 * Error codes: 1–17 describe the archive, its items or its state, 100–109 a failed file or stream
 * operation, and 999 and 1000 catch the rest.
 */
namespace Rebex.IO.Compression
{
	/// <summary>
	/// Specifies error codes.
	/// </summary>
	public enum ArchiveErrorCode
	{
		/// <summary>
		/// No member is 0, so default(ArchiveErrorCode) has no name.
		/// </summary>
		InvalidArchive = 1,
		InvalidItemHeader = 2,
		CorruptedData = 3,
		InvalidPassword = 4,
		UnsupportedCompression = 5,
		UnsupportedEncryption = 6,
		ItemNotFound = 7,
		ItemExists = 8,
		PathNotFound = 9,
		AccessDenied = 10,
		InvalidPath = 11,
		FileTooLarge = 12,
		MultidiskArchive = 13,
		ReadOnlyArchive = 14,
		OperationPending = 15,
		Disposed = 16,
		Canceled = 17,
		ReadError = 100,
		WriteError = 101,
		SeekError = 102,
		CreateDirectoryError = 103,
		DeleteError = 104,
		MoveError = 105,
		SetAttributesError = 106,
		SetTimeError = 107,
		LinkError = 108,
		TemporaryFileError = 109,
		Other = 999,
		Unknown = 1000,
	}
}
