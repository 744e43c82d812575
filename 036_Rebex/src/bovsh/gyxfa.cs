/*
 * Holds the English message texts thrown by the archive code as compile-time string constants,
 * which the compiler copies into every place that uses them; callers pick a message by member
 * name.
 */
using System.IO;
using System.Linq;
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
#line hidden
	static class gyxfa {

		/// <summary>
		/// Messages for a disposed archive and for calls made while another operation is still
		/// pending.
		/// </summary>
		public const string vvdhb = "ZipArchive object was already disposed.";
		public const string kncbz = "Another operation is pending.";
		public const string fydve = "Cannot retrieve link target, because another operation is pending.";
		public const string fwpbx = "Cannot close the archive with 'Auto' action, because another operation is pending.";
		public const string lvbkt = "Cannot close the archive with 'Shrink' action, because another operation is pending.";
		/// <summary>
		/// Name checks use separate texts for the null, empty and invalid-character cases.
		/// </summary>
		public const string pvaiw = "Collection is read-only.";
		public const string wgfxr = "Name cannot be null.";
		public const string tcyub = "Name cannot be empty.";
		public const string pgxzm = "Name contains invalid character.";
		/// <summary>
		/// Password and data-integrity messages; txmjo names Options.PasswordEncoding as the
		/// setting for passwords outside the default charset.
		/// </summary>
		public const string kcziz = "Specified password is incorrect or encrypted data is corrupted.";
		public const string txmjo = "Specified password cannot be encoded using the current charset. Use only English letters, numbers and ASCII special characters like !@#$%. Alternatively, you can set Options.PasswordEncoding to handle encoding issue, but other programs would probably not be able to decrypt the file.";
		/// <summary>
		/// Corruption messages split by where the damage was found: archive structure, extra field,
		/// or compressed data and its stored lengths.
		/// </summary>
		public const string yucgv = "Invalid or corrupted ZIP archive.";
		public const string syswc = "Corrupted extra field in ZIP item header.";
		public const string ssfkf = "Compressed data is corrupted.";
		public const string dvmup = "Compressed data doesn't end properly or stored compressed length is invalid.";
		public const string twosg = "Compressed data doesn't end properly or stored uncompressed length is invalid.";
		/// <summary>
		/// Each {0} is filled by one String.Format argument, here the property name.
		/// </summary>
		public const string xoxqo = "Cannot set the {0} property because the ZIP archive is not open for writing.";
		public const string wmxse = "Cannot set the {0} property because the item is deleted.";
		public const string cvwoa = "Cannot set the {0} property of the root directory.";
		public const string pzife = "Cannot set the {0} property because another operation is pending.";
		/// <summary>
		/// Extraction refusals, one per target kind (stream, byte array, file); the {0} takes the
		/// item in question.
		/// </summary>
		public const string crmmm = "Cannot extract directory to a stream ('{0}'). Use the ZipArchive.Extract method instead.";
		public const string mpoqe = "Cannot extract directory to a byte array ('{0}'). Use the ZipArchive.Extract method instead.";
		public const string mmzbw = "Cannot extract directory to a file ('{0}'). Use the ZipArchive.Extract method instead.";
		public const string iodih = "Cannot extract item other than file to a stream ('{0}').";
		public const string wxcvv = "Cannot extract item other than file to a byte array ('{0}').";
		public const string joetb = "Cannot extract item other than file to a file ('{0}').";
		/// <summary>
		/// Delete refusals for directory and non-file targets.
		/// </summary>
		public const string ohyqm = "Cannot delete file because it is a directory ('{0}').";
		public const string dbgaf = "Cannot delete file because it is not a file ('{0}').";
		public const string odbkn = "Cannot add the file that represents the ZIP archive itself.";
		/// <summary>
		/// Write-access messages; each names the operation refused when the archive is not open for
		/// writing.
		/// </summary>
		public const string rlxqr = "Cannot add files because the ZIP archive is not open for writing.";
		public const string esrad = "Cannot create directory because the ZIP archive is not open for writing.";
		public const string fxgyt = "Cannot delete items because the ZIP archive is not open for writing.";
		/// <summary>
		/// Stream-opening refusals for directory and non-file items.
		/// </summary>
		public const string foqff = "Cannot open stream from a directory item.";
		public const string cliny = "Cannot open stream from an item other than file.";
		public const string jlztw = "Cannot rename root directory.";
		public const string etqzc = "Cannot move or rename items because the ZIP archive is not open for writing.";
		public const string xsgzr = "Cannot save the ZIP archive because it is not open for writing.";
		/// <summary>
		/// Path lookup messages that tell archive paths and external paths apart.
		/// </summary>
		public const string uukqd = "Could not find a part of the archive path ('{0}').";
		public const string bcoie = "Could not find a part of the external path ('{0}').";
		public const string nyrdm = "Specified path is not a directory '{0}'.";
		public const string rpbut = "Output stream is not opened for writing.";
		public const string nreuz = "Input stream is not opened for reading.";
		public const string fpcri = "Item is already deleted.";
		public const string wvnur = "File is too large.";
		/// <summary>
		/// {0} receives the rejected ActionOnExistingFiles value.
		/// </summary>
		public const string vihpg = "ActionOnExistingFiles '{0}' is not allowed when using non-file streams.";
		public const string ynfue = "Multidisk archives are not supported.";
		public const string pftjm = "This file uses PKWARE's proprietary encryption algorithm.";
		/// <summary>
		/// {0:x4} prints an integer as at least four lowercase hex digits, so 26 becomes 001a.
		/// </summary>
		public const string aiwdd = "Cannot perform operation because there are some unsaved changes (0x{0:x4}).";
		
	}

}
