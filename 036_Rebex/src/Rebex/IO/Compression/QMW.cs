/*
 * Holds the ZipException message texts as constants. Entries containing {0} are format strings
 * that need one argument, usually the item or path name, through string.Format.
 */
using System;

namespace Rebex.IO.Compression
{
    internal sealed class QMW
    {
        /// <summary>
        /// Used when an operation is tried on an archive object that has already been disposed.
        /// </summary>
        public const string C = "ZipArchive object was already disposed.";

        /// <summary>
        /// L through N report a conflict with another operation that is still running. U, M and N
        /// name the specific action that was blocked.
        /// </summary>
        public const string L = "Another operation is pending.";

        public const string U = "Cannot retrieve link target, because another operation is pending.";

        public const string M = "Cannot close the archive with 'Auto' action, because another operation is pending.";

        public const string N = "Cannot close the archive with 'Shrink' action, because another operation is pending.";

        public const string O = "Collection is read-only.";

        public const string J = "Name cannot be null.";

        public const string B = "Name cannot be empty.";

        public const string I = "Name contains invalid character.";

        /// <summary>
        /// Q and D concern passwords. D tells the user how to proceed when the password characters
        /// cannot be encoded with the current charset.
        /// </summary>
        public const string Q = "Specified password is incorrect or encrypted data is corrupted.";

        public const string D = "Specified password cannot be encoded using the current charset. Use only English letters, numbers and ASCII special characters like !@#$%. Alternatively, you can set Options.PasswordEncoding to handle encoding issue, but other programs would probably not be able to decrypt the file.";

        /// <summary>
        /// PH through VH describe structural corruption. PH is also the outer message that XMW and
        /// KMW wrap around a more specific inner ZipException.
        /// </summary>
        public const string PH = "Invalid or corrupted ZIP archive.";

        public const string HH = "Corrupted extra field in ZIP item header.";

        public const string CH = "Compressed data is corrupted.";

        public const string GH = "Compressed data doesn't end properly or stored compressed length is invalid.";

        public const string VH = "Compressed data doesn't end properly or stored uncompressed length is invalid.";

        /// <summary>
        /// LH through RH explain why setting a property was refused. The {0} placeholder takes the
        /// property name.
        /// </summary>
        public const string LH = "Cannot set the {0} property because the ZIP archive is not open for writing.";

        public const string WH = "Cannot set the {0} property because the item is deleted.";

        public const string UH = "Cannot set the {0} property of the root directory.";

        public const string RH = "Cannot set the {0} property because another operation is pending.";

        /// <summary>
        /// MH through OH reject extraction of directories or non-file items to streams, byte arrays
        /// or files.
        /// </summary>
        public const string MH = "Cannot extract directory to a stream ('{0}'). Use the ZipArchive.Extract method instead.";

        public const string FH = "Cannot extract directory to a byte array ('{0}'). Use the ZipArchive.Extract method instead.";

        public const string AH = "Cannot extract directory to a file ('{0}'). Use the ZipArchive.Extract method instead.";

        public const string NH = "Cannot extract item other than file to a stream ('{0}').";

        public const string XH = "Cannot extract item other than file to a byte array ('{0}').";

        public const string OH = "Cannot extract item other than file to a file ('{0}').";

        /// <summary>
        /// JH through DH reject deletes, adds, directory creation, renames and moves that do not
        /// apply to the item or need the archive open for writing.
        /// </summary>
        public const string JH = "Cannot delete file because it is a directory ('{0}').";

        public const string BH = "Cannot delete file because it is not a file ('{0}').";

        public const string SH = "Cannot add the file that represents the ZIP archive itself.";

        public const string IH = "Cannot add files because the ZIP archive is not open for writing.";

        public const string ZH = "Cannot create directory because the ZIP archive is not open for writing.";

        public const string TH = "Cannot delete items because the ZIP archive is not open for writing.";

        public const string EH = "Cannot open stream from a directory item.";

        public const string YH = "Cannot open stream from an item other than file.";

        public const string QH = "Cannot rename root directory.";

        public const string DH = "Cannot move or rename items because the ZIP archive is not open for writing.";

        public const string PC = "Cannot save the ZIP archive because it is not open for writing.";

        /// <summary>
        /// SMW.CH builds exceptions with this same text, and with the text of VC, by passing the
        /// requested path into {0}.
        /// </summary>
        public const string HC = "Could not find a part of the archive path ('{0}').";

        public const string GC = "Could not find a part of the external path ('{0}').";

        public const string VC = "Specified path is not a directory '{0}'.";

        /// <summary>
        /// LC through AC cover stream direction, deleted items, oversize files, disallowed
        /// overwrite actions, multidisk archives and the proprietary encryption case.
        /// </summary>
        public const string LC = "Output stream is not opened for writing.";

        public const string WC = "Input stream is not opened for reading.";

        public const string UC = "Item is already deleted.";

        public const string RC = "File is too large.";

        public const string MC = "ActionOnExistingFiles '{0}' is not allowed when using non-file streams.";

        public const string FC = "Multidisk archives are not supported.";

        public const string AC = "This file uses PKWARE's proprietary encryption algorithm.";

        /// <summary>
        /// Private constructor, so the class is only a container for constants and is never
        /// instantiated.
        /// </summary>
        private QMW()
        {
        }
    }
}
