/*
 * Holds the user-facing message texts for archive errors as string constants. The private
 * constructor keeps the class from being instantiated, so members are used only as MHR.Name.
 * Entries with {0} are format templates filled with String.Format, as KHR does with an item path
 * for ArchivePathNotFound and PathNotDirectory.
 */
namespace Rebex.IO.Compression
{
	#region MHR

	/// <summary>
	/// Collection of strings used in miscellaneous archiving methods.
	/// </summary>
	internal sealed class MHR
	{
		/// <summary>
		/// Messages for a disposed archive, for a pending operation that blocks a call, and for
		/// read-only collections.
		/// </summary>
		public const string ObjectDisposed = "ZipArchive object was already disposed.";
		public const string OperationPending = "Another operation is pending.";
		public const string LinkTargetOperationPending = "Cannot retrieve link target, because another operation is pending.";
		public const string CloseAutoOperationPending = "Cannot close the archive with 'Auto' action, because another operation is pending.";
		public const string CloseShrinkOperationPending = "Cannot close the archive with 'Shrink' action, because another operation is pending.";
		public const string CollectionReadOnly = "Collection is read-only.";

		/// <summary>
		/// Name cannot be null.
		/// </summary>
		public const string NameNull = "Name cannot be null.";

		/// <summary>
		/// Name cannot be empty.
		/// </summary>
		public const string NameEmpty = "Name cannot be empty.";

		/// <summary>
		/// Name contains invalid character.
		/// </summary>
		public const string NameInvalidCharacter = "Name contains invalid character.";

		/// <summary>
		/// One message covers both a wrong password and corrupted encrypted data.
		/// </summary>
		public const string PasswordIncorrect = "Specified password is incorrect or encrypted data is corrupted.";
		/// <summary>
		/// Guidance for a password the current charset cannot encode, suggesting ASCII characters
		/// or a different password encoding.
		/// </summary>
		public const string PasswordCannotBeEncoded = "Specified password cannot be encoded using the current charset. Use only English letters, numbers and ASCII special characters like !@#$%. Alternatively, you can set Options.PasswordEncoding to handle encoding issue, but other programs would probably not be able to decrypt the file.";

		/// <summary>
		/// Same text as the literal outer message HHR throws; HHR does not reference this constant,
		/// so editing one leaves the other unchanged.
		/// </summary>
		public const string InvalidArchive = "Invalid or corrupted ZIP archive.";
		/// <summary>
		/// Corruption messages for extra fields and for compressed data that ends early or
		/// disagrees with a stored length.
		/// </summary>
		public const string CorruptedExtraField = "Corrupted extra field in ZIP item header.";
		public const string CompressedDataCorrupted = "Compressed data is corrupted.";
		public const string InvalidCompressedLength = "Compressed data doesn't end properly or stored compressed length is invalid.";
		public const string InvalidUncompressedLength = "Compressed data doesn't end properly or stored uncompressed length is invalid.";

		/// <summary>
		/// {0} is filled with the name of the property being set, and each text gives a different
		/// reason the set is refused.
		/// </summary>
		public const string SetPropertyNotWritable = "Cannot set the {0} property because the ZIP archive is not open for writing.";
		public const string SetPropertyItemDeleted = "Cannot set the {0} property because the item is deleted.";
		public const string SetPropertyRoot = "Cannot set the {0} property of the root directory.";
		public const string SetPropertyOperationPending = "Cannot set the {0} property because another operation is pending.";

		/// <summary>
		/// Each takes one {0} argument shown in quotes; directories and other non-file items are
		/// refused as extraction targets for a stream, a byte array or a single file.
		/// </summary>
		public const string ExtractDirectoryToStream = "Cannot extract directory to a stream ('{0}'). Use the ZipArchive.Extract method instead.";
		public const string ExtractDirectoryToByteArray = "Cannot extract directory to a byte array ('{0}'). Use the ZipArchive.Extract method instead.";
		public const string ExtractDirectoryToFile = "Cannot extract directory to a file ('{0}'). Use the ZipArchive.Extract method instead.";
		public const string ExtractNonFileToStream = "Cannot extract item other than file to a stream ('{0}').";
		public const string ExtractNonFileToByteArray = "Cannot extract item other than file to a byte array ('{0}').";
		public const string ExtractNonFileToFile = "Cannot extract item other than file to a file ('{0}').";

		/// <summary>
		/// Refusals to delete an item that is not a plain file, each with one {0} argument.
		/// </summary>
		public const string DeleteFileIsDirectory = "Cannot delete file because it is a directory ('{0}').";
		public const string DeleteFileIsNotFile = "Cannot delete file because it is not a file ('{0}').";

		/// <summary>
		/// Refusals for adding the archive to itself and for changes while the archive is not open
		/// for writing.
		/// </summary>
		public const string AddArchiveItself = "Cannot add the file that represents the ZIP archive itself.";
		public const string AddFilesNotWritable = "Cannot add files because the ZIP archive is not open for writing.";
		public const string CreateDirectoryNotWritable = "Cannot create directory because the ZIP archive is not open for writing.";
		public const string DeleteItemsNotWritable = "Cannot delete items because the ZIP archive is not open for writing.";
		public const string OpenStreamFromDirectory = "Cannot open stream from a directory item.";
		public const string OpenStreamFromNonFile = "Cannot open stream from an item other than file.";
		public const string RenameRoot = "Cannot rename root directory.";
		public const string MoveOrRenameNotWritable = "Cannot move or rename items because the ZIP archive is not open for writing.";
		public const string SaveNotWritable = "Cannot save the ZIP archive because it is not open for writing.";

		/// <summary>
		/// ArchivePathNotFound and PathNotDirectory receive the caller's unnormalized path from
		/// KHR, while ExternalPathNotFound covers paths outside the archive.
		/// </summary>
		public const string ArchivePathNotFound = "Could not find a part of the archive path ('{0}').";
		public const string ExternalPathNotFound = "Could not find a part of the external path ('{0}').";
		public const string PathNotDirectory = "Specified path is not a directory '{0}'.";

		/// <summary>
		/// Stream capability checks for output and for input.
		/// </summary>
		public const string OutputStreamNotWritable = "Output stream is not opened for writing.";
		public const string InputStreamNotReadable = "Input stream is not opened for reading.";

		public const string ItemAlreadyDeleted = "Item is already deleted.";
		public const string FileTooLarge = "File is too large.";

		/// <summary>
		/// ActionOnExistingFiles '{0}' is not allowed when using non-file streams.
		/// </summary>
		public const string ActionOnExistingFilesNotAllowed = "ActionOnExistingFiles '{0}' is not allowed when using non-file streams.";
		/// <summary>
		/// Rejections for multi-disk archives and for the proprietary encryption algorithm.
		/// </summary>
		public const string MultidiskNotSupported = "Multidisk archives are not supported.";
		public const string ProprietaryEncryption = "This file uses PKWARE's proprietary encryption algorithm.";

		private MHR()
		{
		}
	}
	#endregion
}
