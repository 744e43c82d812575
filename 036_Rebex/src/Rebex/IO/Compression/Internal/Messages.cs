/*
 * Fixed message texts for archive exceptions, kept in one place; entries with {0} are composite
 * format strings that need one argument, and the others are used as they are.
 */
namespace Rebex.IO.Compression.Internal
{
	internal static class Messages
	{
		public const string ArchiveDisposed = "ZipArchive object was already disposed.";
		public const string OperationPending = "Another operation is pending.";
		public const string LinkTargetOperationPending = "Cannot retrieve link target, because another operation is pending.";
		public const string CloseAutoOperationPending = "Cannot close the archive with 'Auto' action, because another operation is pending.";
		public const string CloseShrinkOperationPending = "Cannot close the archive with 'Shrink' action, because another operation is pending.";
		/// <summary>
		/// The three name texts cover the separate checks a name can fail: null, empty and an
		/// invalid character; none of them takes an argument.
		/// </summary>
		public const string CollectionReadOnly = "Collection is read-only.";
		public const string NameNull = "Name cannot be null.";
		public const string NameEmpty = "Name cannot be empty.";
		public const string NameInvalidChar = "Name contains invalid character.";
		/// <summary>
		/// PasswordIncorrect covers both a wrong password and corrupted encrypted data, since the
		/// text does not tell the two apart.
		/// </summary>
		public const string PasswordIncorrect = "Specified password is incorrect or encrypted data is corrupted.";
		public const string PasswordEncoding = "Specified password cannot be encoded using the current charset. Use only English letters, numbers and ASCII special characters like !@#$%. Alternatively, you can set Options.PasswordEncoding to handle encoding issue, but other programs would probably not be able to decrypt the file.";
		/// <summary>
		/// ArchiveCorrupted is the broad case; the next four narrow it to one header field or one
		/// stored length, and none of them takes an argument.
		/// </summary>
		public const string ArchiveCorrupted = "Invalid or corrupted ZIP archive.";
		public const string ExtraFieldCorrupted = "Corrupted extra field in ZIP item header.";
		public const string DataCorrupted = "Compressed data is corrupted.";
		public const string CompressedLengthInvalid = "Compressed data doesn't end properly or stored compressed length is invalid.";
		public const string UncompressedLengthInvalid = "Compressed data doesn't end properly or stored uncompressed length is invalid.";
		/// <summary>
		/// In these four texts, {0} is the property name, so a caller formats them with one
		/// argument, the name of the property being set.
		/// </summary>
		public const string PropertyNotWritable = "Cannot set the {0} property because the ZIP archive is not open for writing.";
		public const string PropertyItemDeleted = "Cannot set the {0} property because the item is deleted.";
		public const string PropertyRootDirectory = "Cannot set the {0} property of the root directory.";
		public const string PropertyOperationPending = "Cannot set the {0} property because another operation is pending.";
		/// <summary>
		/// Each extract target (stream, byte array, file) has a directory text and a non-file text;
		/// {0} is the item path or name shown in quotes.
		/// </summary>
		public const string ExtractDirectoryToStream = "Cannot extract directory to a stream ('{0}'). Use the ZipArchive.Extract method instead.";
		public const string ExtractDirectoryToArray = "Cannot extract directory to a byte array ('{0}'). Use the ZipArchive.Extract method instead.";
		public const string ExtractDirectoryToFile = "Cannot extract directory to a file ('{0}'). Use the ZipArchive.Extract method instead.";
		public const string ExtractNonFileToStream = "Cannot extract item other than file to a stream ('{0}').";
		public const string ExtractNonFileToArray = "Cannot extract item other than file to a byte array ('{0}').";
		public const string ExtractNonFileToFile = "Cannot extract item other than file to a file ('{0}').";
		/// <summary>
		/// Both delete texts take the item in {0}; the directory case is the more specific one.
		/// </summary>
		public const string DeleteDirectoryAsFile = "Cannot delete file because it is a directory ('{0}').";
		public const string DeleteNonFile = "Cannot delete file because it is not a file ('{0}').";
		/// <summary>
		/// None of the texts from here to SaveNotWritable takes an argument.
		/// </summary>
		public const string AddArchiveItself = "Cannot add the file that represents the ZIP archive itself.";
		public const string AddNotWritable = "Cannot add files because the ZIP archive is not open for writing.";
		public const string CreateDirectoryNotWritable = "Cannot create directory because the ZIP archive is not open for writing.";
		public const string DeleteNotWritable = "Cannot delete items because the ZIP archive is not open for writing.";
		public const string OpenStreamDirectory = "Cannot open stream from a directory item.";
		public const string OpenStreamNonFile = "Cannot open stream from an item other than file.";
		public const string RenameRoot = "Cannot rename root directory.";
		public const string MoveNotWritable = "Cannot move or rename items because the ZIP archive is not open for writing.";
		public const string SaveNotWritable = "Cannot save the ZIP archive because it is not open for writing.";
		/// <summary>
		/// {0} carries the path; the two texts separate a path inside the archive from an external
		/// one.
		/// </summary>
		public const string ArchivePathNotFound = "Could not find a part of the archive path ('{0}').";
		public const string ExternalPathNotFound = "Could not find a part of the external path ('{0}').";
		public const string NotDirectory = "Specified path is not a directory '{0}'.";
		/// <summary>
		/// OutputNotWritable and InputNotReadable take no argument and name the stream's direction.
		/// </summary>
		public const string OutputNotWritable = "Output stream is not opened for writing.";
		public const string InputNotReadable = "Input stream is not opened for reading.";
		public const string ItemDeleted = "Item is already deleted.";
		public const string FileTooLarge = "File is too large.";
		/// <summary>
		/// {0} receives the chosen existing-file action; for an enum value, standard formatting
		/// shows its member name.
		/// </summary>
		public const string ActionNotAllowedForStreams = "ActionOnExistingFiles '{0}' is not allowed when using non-file streams.";
		public const string MultidiskNotSupported = "Multidisk archives are not supported.";
		public const string ProprietaryEncryption = "This file uses PKWARE's proprietary encryption algorithm.";
		/// <summary>
		/// {0:x4} prints the argument as lowercase hex padded to at least four digits after the
		/// literal 0x, so an integer argument 26 gives 0x001a.
		/// </summary>
		public const string UnsavedChanges = "Cannot perform operation because there are some unsaved changes (0x{0:x4}).";
	}
}
