/*
 * Holds the fixed message texts for ZIP archive errors as constants, so each use is folded into
 * the calling code at compile time. Texts with a {0} placeholder are meant for string.Format, with
 * a path, property name or option value filling the slot. The others are used as they stand. The
 * class has no access modifier, so as a top-level type it is internal to its assembly.
 */
namespace anqtx {
  using System.Runtime.CompilerServices;
  static class ZipMessages {
    /// <summary>
    /// Lifecycle and concurrency messages for a disposed archive or a call made while another
    /// operation is still pending.
    /// </summary>
    public const string ZipArchiveAlreadyDisposed = "ZipArchive object was already disposed.";
    public const string AnotherOperationIsPending = "Another operation is pending.";
    public const string CannotRetrieveLinkTargetWhenOperationPending = "Cannot retrieve link target, because another operation is pending.";
    /// <summary>
    /// The quoted close action names are literal text, not filled in by formatting.
    /// </summary>
    public const string CannotCloseWithAutoActionWhenOperationPending = "Cannot close the archive with 'Auto' action, because another operation is pending.";
    public const string CannotCloseWithShrinkActionWhenOperationPending = "Cannot close the archive with 'Shrink' action, because another operation is pending.";
    /// <summary>
    /// Messages for collection and name checks: a read-only collection, or a name that is null,
    /// empty or holds an invalid character.
    /// </summary>
    public const string ReadOnly = "Collection is read-only.";
    public const string NameNotSpecified = "Name cannot be null.";
    public const string NameEmpty = "Name cannot be empty.";
    public const string InvalidName = "Name contains invalid character.";
    /// <summary>
    /// Password messages; the encoding one asks users to keep passwords to ASCII or to set
    /// Options.PasswordEncoding.
    /// </summary>
    public const string ZipWrongPassword = "Specified password is incorrect or encrypted data is corrupted.";
    public const string ZipPasswordEncoding = "Specified password cannot be encoded using the current charset. Use only English letters, numbers and ASCII special characters like !@#$%. Alternatively, you can set Options.PasswordEncoding to handle encoding issue, but other programs would probably not be able to decrypt the file.";
    /// <summary>
    /// Corruption messages for the archive as a whole, an extra field in an item header, and
    /// compressed data or its stored lengths.
    /// </summary>
    public const string InvalidZipArchive = "Invalid or corrupted ZIP archive.";
    public const string CorruptedZipArchiveExtraField = "Corrupted extra field in ZIP item header.";
    public const string CorruptedZipArchiveCompressedData = "Compressed data is corrupted.";
    public const string CorruptedZipArchiveCompressedDataSize = "Compressed data doesn't end properly or stored compressed length is invalid.";
    public const string CorruptedZipArchiveUncompressedDataSize = "Compressed data doesn't end properly or stored uncompressed length is invalid.";
    /// <summary>
    /// {0} takes a property name: formatting with "Comment" gives "Cannot set the Comment property
    /// because the ZIP archive is not open for writing."
    /// </summary>
    public const string CannotSetPropertyBecauseArchiveIsReadOnly = "Cannot set the {0} property because the ZIP archive is not open for writing.";
    public const string CannotSetPropertyWhenItemIsDeleted = "Cannot set the {0} property because the item is deleted.";
    public const string CannotSetPropertyOfRootDirectory = "Cannot set the {0} property of the root directory.";
    public const string CannotSetPropertyWhenOperationPending = "Cannot set the {0} property because another operation is pending.";
    /// <summary>
    /// Extraction refusals by target (stream, byte array, file), first for directories and then for
    /// other non-file items; {0} takes the item's path.
    /// </summary>
    public const string CannotExtractDirectoryToStream = "Cannot extract directory to a stream ('{0}'). Use the ZipArchive.Extract method instead.";
    public const string CannotExtractDirectoryToByteArray = "Cannot extract directory to a byte array ('{0}'). Use the ZipArchive.Extract method instead.";
    public const string CannotExtractDirectoryToFile = "Cannot extract directory to a file ('{0}'). Use the ZipArchive.Extract method instead.";
    public const string CannotExtractItemToStream = "Cannot extract item other than file to a stream ('{0}').";
    public const string CannotExtractItemToByteArray = "Cannot extract item other than file to a byte array ('{0}').";
    public const string CannotExtractItemToFile = "Cannot extract item other than file to a file ('{0}').";
    /// <summary>
    /// Refusals to delete, add, create a directory, open a stream or rename, each for a wrong item
    /// kind or an archive not open for writing.
    /// </summary>
    public const string CannotDeleteFileIsDirectory = "Cannot delete file because it is a directory ('{0}').";
    public const string CannotDeleteFileIsNotFile = "Cannot delete file because it is not a file ('{0}').";
    public const string CannotAddArchiveFile = "Cannot add the file that represents the ZIP archive itself.";
    public const string CannotAddFilesBecauseArchiveIsReadOnly = "Cannot add files because the ZIP archive is not open for writing.";
    public const string CannotCreateDirectoryBecauseArchiveIsReadOnly = "Cannot create directory because the ZIP archive is not open for writing.";
    public const string CannotDeleteItemsBecauseArchiveIsReadOnly = "Cannot delete items because the ZIP archive is not open for writing.";
    public const string CannotOpenStreamFromDirectory = "Cannot open stream from a directory item.";
    public const string CannotOpenStreamFromItem = "Cannot open stream from an item other than file.";
    public const string CannotRenameRootDirectory = "Cannot rename root directory.";
    public const string CannotRenameBecauseArchiveIsReadOnly = "Cannot move or rename items because the ZIP archive is not open for writing.";
    public const string CannotSaveBecauseArchiveIsReadOnly = "Cannot save the ZIP archive because it is not open for writing.";
    /// <summary>
    /// {0} takes the path that could not be found or is not a directory; "archive path" and
    /// "external path" tell the two sides apart.
    /// </summary>
    public const string InvalidPathPartNotFound = "Could not find a part of the archive path ('{0}').";
    public const string InvalidExternalPathPartNotFound = "Could not find a part of the external path ('{0}').";
    public const string PathIsNotDirectory = "Specified path is not a directory '{0}'.";
    /// <summary>
    /// Messages for an output stream that cannot write or an input stream that cannot read.
    /// </summary>
    public const string CannotWriteToNonWritableStream = "Output stream is not opened for writing.";
    public const string CannotReadFromNonReadableStream = "Input stream is not opened for reading.";
    public const string ZipItemAlreadyDeleted = "Item is already deleted.";
    /// <summary>
    /// Limits on size, options and format: an oversized file, a disallowed ActionOnExistingFiles
    /// value, multi-disk archives and an unsupported encryption scheme.
    /// </summary>
    public const string ZipFileTooBig = "File is too large.";
    public const string ActionOnExistingFilesNotAllowed = "ActionOnExistingFiles '{0}' is not allowed when using non-file streams.";
    public const string ZipMultidiskNotSupported = "Multidisk archives are not supported.";
    public const string ZipEncryptionNotSupported = "This file uses PKWARE's proprietary encryption algorithm.";
    /// <summary>
    /// {0:x4} prints an integer argument as at least four lowercase hex digits, so 0x1F shows as
    /// "(0x001f)".
    /// </summary>
    public const string ZipArchiveDirty = "Cannot perform operation because there are some unsaved changes (0x{0:x4}).";
  }
}
