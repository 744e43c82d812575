using System;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Resources resources
	/// </summary>
	internal sealed class XNB
	{
		/// <summary>
		/// Trial period.
		/// </summary>
		public const string A = "Trial version of Rebex ZIP for .NET has expired. Please consider registering at http://www.vendor.example/.";

		/// <summary>
		/// ZipArchive object was disposed.
		/// </summary>
		public const string B = "ZipArchive object was disposed.";

		/// <summary>
		/// Another operation is pending.
		/// </summary>
		public const string C = "Another operation is pending.";

		/// <summary>
		/// Collection is read-only.
		/// </summary>
		public const string D = "Collection is read-only.";

		/// <summary>
		/// Name cannot be null.
		/// </summary>
		public const string E = "Name cannot be null.";

		/// <summary>
		/// Name cannot be empty.
		/// </summary>
		public const string H = "Name cannot be empty.";

		/// <summary>
		/// Name contains invalid character.
		/// </summary>
		public const string I = "Name contains invalid character.";

		/// <summary>
		/// Specified password is incorrect or encrypted data is corrupted.
		/// </summary>
		public const string J = "Specified password is incorrect or encrypted data is corrupted.";

		/// <summary>
		/// Invalid or corrupted ZIP archive.
		/// </summary>
		public const string L = "Invalid or corrupted ZIP archive.";

		/// <summary>
		/// Corrupted extra field.
		/// </summary>
		public const string M = "Corrupted extra field in ZIP item header.";

		/// <summary>
		/// Compressed data is corrupted.
		/// </summary>
		public const string N = "Compressed data is corrupted.";

		/// <summary>
		/// Compressed data doesn't end properly.
		/// </summary>
		public const string O = "Compressed data doesn't end properly or compressed length is invalid.";

		/// <summary>
		/// Disable to set non-writable property (like compression method) to an item if the archive is opened read-only.
		/// </summary>
		public const string Q = "Cannot set the {0} property because the ZIP archive is not open for writing.";

		/// <summary>
		/// Cannot set property because the item is deleted.
		/// </summary>
		public const string R = "Cannot set the {0} property because the item is deleted.";

		/// <summary>
		/// Cannot set property of the root directory.
		/// </summary>
		public const String T = "Cannot set the {0} property of the root directory.";

		/// <summary>
		/// Cannot set property because another operation is pending at the moment.
		/// </summary>
		public const string U = "Cannot set the {0} property because another operation is pending.";

		/// <summary>
		/// Cannot extract directory to a Stream. Use the ZipArchive.Extract method.
		/// </summary>
		public const string V = "Cannot extract directory to a stream ('{0}'). Use the ZipArchive.Extract method instead.";

		/// <summary>
		/// Cannot extract directory to a byte array. Use the ZipArchive.Extract method.
		/// </summary>
		public const string W = "Cannot extract directory to a byte array ('{0}'). Use the ZipArchive.Extract method instead.";

		/// <summary>
		/// Cannot extract directory to a file. Use the ZipArchive.Extract method.
		/// </summary>
		public const string Z = "Cannot extract directory to a file ('{0}'). Use the ZipArchive.Extract method instead.";

		/// <summary>
		/// Can only extract files to a Stream.
		/// </summary>
		public const string AB = "Cannot extract item other than file to a stream ('{0}').";

		/// <summary>
		/// Can only extract files to a byte array.
		/// </summary>
		public const string BB = "Cannot extract item other than file to a byte array ('{0}').";

		/// <summary>
		/// Can only extract files to a file.
		/// </summary>
		public const string CB = "Cannot extract item other than file to a file ('{0}').";

		/// <summary>
		/// Cannot delete a directory as a file.
		/// </summary>
		public const string DB = "Cannot delete file because it is a directory ('{0}').";

		/// <summary>
		/// Can only delete files.
		/// </summary>
		public const string EB = "Cannot delete file because it is not a file ('{0}').";

		/// <summary>
		/// Cannot add the archive itself.
		/// </summary>
		public const string FB = "Cannot add the file that represents the ZIP archive itself.";

		/// <summary>
		/// Cannot add files to a read-only archive.
		/// </summary>
		public const string GB = "Cannot add files because the ZIP archive is not open for writing.";

		/// <summary>
		/// Cannot create directory in a read-only archive.
		/// </summary>
		public const string HB = "Cannot create directory because the ZIP archive is not open for writing.";

		/// <summary>
		/// Cannot delete items from a read-only archive.
		/// </summary>
		public const string IB = "Cannot delete items because the ZIP archive is not open for writing.";

		/// <summary>
		/// Cannot move or rename items in a read-only archive.
		/// </summary>
		public const string JB = "Cannot move or rename items because the ZIP archive is not open for writing.";

		/// <summary>
		/// Cannot save a read-only archive.
		/// </summary>
		public const string KB = "Cannot save the ZIP archive because it is not open for writing.";

		/// <summary>
		/// Part of the archive path not found.
		/// </summary>
		public const string LB = "Could not find a part of the archive path ('{0}').";

		/// <summary>
		/// Part of the external path not found.
		/// </summary>
		public const string MB = "Could not find a part of the external path ('{0}').";

		/// <summary>
		/// Path is not a directory.
		/// </summary>
		public const string NB = "Specified path is not a directory '{0}'.";

		/// <summary>
		/// Output stream is not writable.
		/// </summary>
		public const string OB = "Output stream is not opened for writing.";

		/// <summary>
		/// Input stream is not readable.
		/// </summary>
		public const string PB = "Input stream is not opened for reading.";

		/// <summary>
		/// Constructor
		/// </summary>
		private XNB()
		{
		}
	}
}
