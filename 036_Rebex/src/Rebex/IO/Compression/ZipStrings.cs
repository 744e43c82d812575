/*
 * Holds the message texts for archive errors. Several are composite format strings with a {0} slot
 * that the caller fills, for example with a path or a property name.
 */
namespace Rebex.IO.Compression
{
	internal static class ZipStrings
	{
		/// <summary>
		/// Messages for operations refused because the archive is disposed or another operation is
		/// pending.
		/// </summary>
		public const string IsDisposed = "ZipArchive object was already disposed.";
		public const string AnotherOperationPending = "Another operation is pending.";
		public const string CannotResolveLinkTargetOtherIsPending = "Cannot retrieve link target, because another operation is pending.";
		public const string CannotCloseAutoLocked = "Cannot close the archive with 'Auto' action, because another operation is pending.";
		public const string CannotCloseShrinkLocked = "Cannot close the archive with 'Shrink' action, because another operation is pending.";
		public const string CollectionReadOnly = "Collection is read-only.";

		/// <summary>
		/// Separate messages for null, empty and invalid-character names.
		/// </summary>
		public const string ArgumentNullName = "Name cannot be null.";
		public const string ArgumentEmptyName = "Name cannot be empty.";
		public const string ArgumentInvalidName = "Name contains invalid character.";

		/// <summary>
		/// The crypto streams throw this same text as a literal, so editing the constant does not
		/// change their messages.
		/// </summary>
		public const string IncorrectPassword = "Specified password is incorrect or encrypted data is corrupted.";
		/// <summary>
		/// Used when the password's characters cannot be encoded; the text itself names the setting
		/// that changes the encoding.
		/// </summary>
		public const string PasswordInconsistence = "Specified password cannot be encoded using the current charset. Use only English letters, numbers and ASCII special characters like !@#$%. Alternatively, you can set Options.PasswordEncoding to handle encoding issue, but other programs would probably not be able to decrypt the file.";

		/// <summary>
		/// Corruption messages for the whole archive, an extra field, the compressed data, and the
		/// two length mismatches.
		/// </summary>
		public const string CorruptedArchive = "Invalid or corrupted ZIP archive.";
		public const string CorruptedExtraField = "Corrupted extra field in ZIP item header.";
		public const string CorruptedCompressedData = "Compressed data is corrupted.";
		public const string CorruptedCompressedLength = "Compressed data doesn't end properly or stored compressed length is invalid.";
		public const string CorruptedUncompressedLength = "Compressed data doesn't end properly or stored uncompressed length is invalid.";

		/// <summary>
		/// The {0} slot takes a property name; formatting line two with "Name" yields "Cannot set
		/// the Name property because the item is deleted."
		/// </summary>
		public const string CannotSetPropertyReadonly = "Cannot set the {0} property because the ZIP archive is not open for writing.";
		public const string CannotSetPropertyDeleted = "Cannot set the {0} property because the item is deleted.";
		public const string CannotSetPropertyRoot = "Cannot set the {0} property of the root directory.";
		public const string CannotSetPropertyLocked = "Cannot set the {0} property because another operation is pending.";

		/// <summary>
		/// Refusals for extract, delete, add, create, open, rename and save. The ones with ('{0}')
		/// put the item's name or path inside the quotes.
		/// </summary>
		public const string CannotExtractDirToStream = "Cannot extract directory to a stream ('{0}'). Use the ZipArchive.Extract method instead.";
		public const string CannotExtractDirToArray = "Cannot extract directory to a byte array ('{0}'). Use the ZipArchive.Extract method instead.";
		public const string CannotExtractDirToFile = "Cannot extract directory to a file ('{0}'). Use the ZipArchive.Extract method instead.";
		public const string CannotExtractNonFileToStream = "Cannot extract item other than file to a stream ('{0}').";
		public const string CannotExtractNonFileToArray = "Cannot extract item other than file to a byte array ('{0}').";
		public const string CannotExtractNonFileToFile = "Cannot extract item other than file to a file ('{0}').";
		public const string CannotDeleteFileButDirectory = "Cannot delete file because it is a directory ('{0}').";
		public const string CannotDeleteFileButNonFile = "Cannot delete file because it is not a file ('{0}').";
		public const string CannotAddItself = "Cannot add the file that represents the ZIP archive itself.";
		public const string CannotAddReadonly = "Cannot add files because the ZIP archive is not open for writing.";
		public const string CannotCreateDirReadonly = "Cannot create directory because the ZIP archive is not open for writing.";
		public const string CannotDeleteReadonly = "Cannot delete items because the ZIP archive is not open for writing.";
		public const string CannotOpenDirectoryItem = "Cannot open stream from a directory item.";
		public const string CannotOpenNonFileItem = "Cannot open stream from an item other than file.";
		public const string CannotRenameRoot = "Cannot rename root directory.";
		public const string CannotMoveReadonly = "Cannot move or rename items because the ZIP archive is not open for writing.";
		public const string CannotSaveReadonly = "Cannot save the ZIP archive because it is not open for writing.";

		/// <summary>
		/// Lookup failures, split by whether the path lies inside the archive or outside it.
		/// </summary>
		public const string ArchivePathNotFound = "Could not find a part of the archive path ('{0}').";
		public const string ExternalPathNotFound = "Could not find a part of the external path ('{0}').";
		public const string PathIsNotDirectory = "Specified path is not a directory '{0}'.";

		/// <summary>
		/// Direction checks for streams supplied by the caller.
		/// </summary>
		public const string OutputStreamReadonly = "Output stream is not opened for writing.";
		public const string InputStreamCannotRead = "Input stream is not opened for reading.";

		public const string ItemAlreadyDeleted = "Item is already deleted.";
		public const string FileTooLarge = "File is too large.";
		/// <summary>
		/// {0} receives the ActionOnExistingFiles value that was refused.
		/// </summary>
		public const string ActionOnExistingFilesNotAllowedOnStreams = "ActionOnExistingFiles '{0}' is not allowed when using non-file streams.";

		public const string MultidiskNotSupported = "Multidisk archives are not supported.";

		public const string StrongEncryptionNotSupported = "This file uses PKWARE's proprietary encryption algorithm.";

		/// <summary>
		/// {0:x4} prints the number as at least four lowercase hex digits after the literal 0x, so
		/// 26 becomes 0x001a.
		/// </summary>
		public const string UnsavedChanges = "Cannot perform operation because there are some unsaved changes (0x{0:x4}).";
	}
}
