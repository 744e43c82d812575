/*
 * Collects fixed English error texts for ZIP archive operations as string constants. Texts with a
 * {0} placeholder are format strings: the caller supplies a property name, an item or archive
 * path, or an option value, for example through string.Format. The class is sealed and its only
 * constructor is private, so code outside it cannot create instances; it only holds constants.
 */
using System.Runtime.CompilerServices;

namespace Rebex.IO.Compression
{
    internal sealed class ZipMessages
    {
        /// <summary>
        /// Lifetime and concurrency texts: a disposed archive, an operation already running, or a
        /// link target request blocked by one.
        /// </summary>
        public const string ObjectDisposed = "ZipArchive object was disposed.";
        public const string OperationPending = "Another operation is pending.";
        public const string LinkTargetOperationPending = "Cannot retrieve link target because another operation is pending.";
        /// <summary>
        /// Collection and name validation texts: read-only collection, null, empty or
        /// invalid-character names.
        /// </summary>
        public const string CollectionReadOnly = "Collection is read-only.";
        public const string NameNull = "Name cannot be null.";
        public const string NameEmpty = "Name cannot be empty.";
        public const string NameInvalidCharacter = "Name contains invalid character.";
        /// <summary>
        /// Password texts; PasswordEncoding covers a password whose characters the current charset
        /// cannot encode.
        /// </summary>
        public const string InvalidPassword = "Specified password is incorrect or encrypted data is corrupted.";
        public const string PasswordEncoding = "Specified password cannot be encoded using the current charset. Use only English letters, numbers and ASCII special characters like !@#$%. Alternatively, you can set Options.PasswordEncoding to handle encoding issue, but other programs would probably not be able to decrypt the file.";
        /// <summary>
        /// Corruption texts, ranging from the whole archive down to one extra field, the compressed
        /// data, or the end of the data.
        /// </summary>
        public const string InvalidArchive = "Invalid or corrupted ZIP archive.";
        public const string CorruptedExtraField = "Corrupted extra field in ZIP item header.";
        public const string CorruptedData = "Compressed data is corrupted.";
        public const string InvalidDataEnd = "Compressed data doesn't end properly or compressed length is invalid.";
        /// <summary>
        /// Property setter texts; {0} is the property name, so string.Format(PropertyItemDeleted,
        /// "Name") gives "Cannot set the Name property because the item is deleted."
        /// </summary>
        public const string PropertyArchiveNotWritable = "Cannot set the {0} property because the ZIP archive is not open for writing.";
        public const string PropertyItemDeleted = "Cannot set the {0} property because the item is deleted.";
        public const string PropertyRootDirectory = "Cannot set the {0} property of the root directory.";
        public const string PropertyOperationPending = "Cannot set the {0} property because another operation is pending.";
        /// <summary>
        /// Shrink is refused while another operation is pending.
        /// </summary>
        public const string ShrinkOperationPending = "Cannot perform Shrink before closing the archive, because another operation is pending.";
        /// <summary>
        /// Extraction texts; {0} is the item name placed inside quotes and parentheses, for example
        /// "Cannot extract directory to a stream ('docs'). Use the ZipArchive.Extract method
        /// instead."
        /// </summary>
        public const string ExtractDirectoryToStream = "Cannot extract directory to a stream ('{0}'). Use the ZipArchive.Extract method instead.";
        public const string ExtractDirectoryToByteArray = "Cannot extract directory to a byte array ('{0}'). Use the ZipArchive.Extract method instead.";
        public const string ExtractDirectoryToFile = "Cannot extract directory to a file ('{0}'). Use the ZipArchive.Extract method instead.";
        public const string ExtractNonFileToStream = "Cannot extract item other than file to a stream ('{0}').";
        public const string ExtractNonFileToByteArray = "Cannot extract item other than file to a byte array ('{0}').";
        public const string ExtractNonFileToFile = "Cannot extract item other than file to a file ('{0}').";
        /// <summary>
        /// Delete texts for a target that is a directory or is not a file; {0} is the item name.
        /// </summary>
        public const string DeleteFileIsDirectory = "Cannot delete file because it is a directory ('{0}').";
        public const string DeleteFileNotFile = "Cannot delete file because it is not a file ('{0}').";
        /// <summary>
        /// Write-mode texts: adding the archive's own file, and add, create, delete, move or save
        /// requests on an archive not open for writing.
        /// </summary>
        public const string AddArchiveItself = "Cannot add the file that represents the ZIP archive itself.";
        public const string AddFilesNotWritable = "Cannot add files because the ZIP archive is not open for writing.";
        public const string CreateDirectoryNotWritable = "Cannot create directory because the ZIP archive is not open for writing.";
        public const string DeleteItemsNotWritable = "Cannot delete items because the ZIP archive is not open for writing.";
        /// <summary>
        /// Streams can be opened only from file items, not from directories or other kinds.
        /// </summary>
        public const string OpenStreamFromDirectory = "Cannot open stream from a directory item.";
        public const string OpenStreamFromNonFile = "Cannot open stream from an item other than file.";
        public const string RenameRootDirectory = "Cannot rename root directory.";
        public const string MoveNotWritable = "Cannot move or rename items because the ZIP archive is not open for writing.";
        public const string SaveNotWritable = "Cannot save the ZIP archive because it is not open for writing.";
        /// <summary>
        /// Path texts; {0} is the archive or external path that could not be resolved or is not a
        /// directory.
        /// </summary>
        public const string ArchivePathNotFound = "Could not find a part of the archive path ('{0}').";
        public const string ExternalPathNotFound = "Could not find a part of the external path ('{0}').";
        public const string PathNotDirectory = "Specified path is not a directory '{0}'.";
        /// <summary>
        /// Stream direction texts for an output that cannot be written and an input that cannot be
        /// read.
        /// </summary>
        public const string OutputNotWritable = "Output stream is not opened for writing.";
        public const string InputNotReadable = "Input stream is not opened for reading.";
        /// <summary>
        /// Item state and size texts.
        /// </summary>
        public const string ItemAlreadyDeleted = "Item is already deleted.";
        public const string FileTooLarge = "File is too large.";
        /// <summary>
        /// {0} is the ActionOnExistingFiles value, shown inside quotes.
        /// </summary>
        public const string ActionNotAllowedForStreams = "ActionOnExistingFiles '{0}' is not allowed when using non-file streams.";
        /// <summary>
        /// Texts for archive features that are not supported.
        /// </summary>
        public const string MultidiskNotSupported = "Multidisk archives are not supported.";
        public const string StrongEncryptionNotSupported = "This file uses PKWARE's proprietary encryption algorithm.";

        /// <summary>
        /// Private constructor: together with sealed, it stops other code from creating instances.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ZipMessages()
        {
        }
    }
}
