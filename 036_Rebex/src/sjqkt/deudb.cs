using System;
using Rebex.IO.Compression;

namespace sjqkt
{
	/// <summary>
	/// Defines the known values for fields in ZIP headers.
	/// </summary>
	/// <remarks>
	/// This is the full list of header fields defined in the .ZIP specification (as of
	/// revision 6.3.0).
	/// </remarks>
	internal enum deudb : byte
	{
		/// <summary>
		/// Indicates fields reserved for PKWARE.
		/// </summary>
		cgrfi = 0x00,

		/// <summary>
		/// Was used by OS/2 2.x (fixed data fields).
		/// </summary>
		gnwzq = 0x01,

		/// <summary>
		/// Was used by OS/2 2.x (variable length data fields).
		/// </summary>
		octnu = 0x02,

		/// <summary>
		/// Was used by OS/2 2.11 (unclear format - 4 bytes of fixed data).
		/// </summary>
		nysyi = 0x03,

		/// <summary>
		/// Was used by Zip64.
		/// </summary>
		jzgsl = 0x04,

		/// <summary>
		/// Was used by OS/2 2.x (information regarding a compressed file).
		/// </summary>
		cryly = 0x05,

		/// <summary>
		/// Was used by OS/2 2.x (unclear format).
		/// </summary>
		dwvid = 0x06,
		/// <summary>
		/// No known field is documented for this value.
		/// </summary>
		pjzlv = 0x07,

		/// <summary>
		/// Info-ZIP Unicode Path Extra Field.
		/// </summary>
		ucfsn = 0x08,

		/// <summary>
		/// OS/2 access control list (text ACL data).
		/// </summary>
		dqtgy = 0x09,
		/// <summary>
		/// 0x0A to 0x0C are listed without a description.
		/// </summary>
		fbauy = 0x0A,
		uvile = 0x0B,
		melyb = 0x0C,

		/// <summary>
		/// X.509 Certificate ID and Signature for central directory.
		/// </summary>
		tjdbg = 0x0D,

		/// <summary>
		/// Central Directory structure.
		/// </summary>
		ghmhx = 0x0E,
		/// <summary>
		/// No description is given for this value.
		/// </summary>
		figai = 0x0F,

		/// <summary>
		/// Windows NTFS extended attribute data.
		/// </summary>
		lnjsz = 0x10,

		/// <summary>
		/// Unix extra data field.
		/// </summary>
		kaoqx = 0x11,

		/// <summary>
		/// Defined by StrongSpace.
		/// </summary>
		prgqu = 0x12,

		/// <summary>
		/// Zip64 extended information extra field (Zip64 support).
		/// </summary>
		vzpsk = 0x13,
	}

	/// <summary>
	/// Defines the values that specify the version the software has to support to be able to unzip the archive member.
	/// </summary>
	internal enum dznbw : ushort
	{
		/// <summary>
		/// 1.0 (base version).
		/// </summary>
		zvvnb			= 10,

		/// <summary>
		/// 1.1 (not defined or supported by Info-ZIP).
		/// </summary>
		txemh			= 11,

		/// <summary>
		/// 2.0 (file is compressed using Deflate compression or is stored as a directory).
		/// </summary>
		rzzev			= 20,

		/// <summary>
		/// 2.0 (file is encrypted using traditional PKWARE encryption).
		/// </summary>
		unayc			= 20,

		/// <summary>
		/// 2.1 (file is compressed using Deflate64).
		/// </summary>
		cquxa			= 21,

		/// <summary>
		/// 2.5 (file is encrypted using strong encryption).
		/// </summary>
		qwqkw			= 25,

		/// <summary>
		/// 2.7 (file is compressed using PKWARE Implode).
		/// </summary>
		yevjr			= 27,

		/// <summary>
		/// 4.5 (file uses Zip64 format extensions).
		/// </summary>
		icabf			= 45,

		/// <summary>
		/// 6.2 (central directory is encrypted).
		/// </summary>
		oetka			= 62,

		/// <summary>
		/// 4.5 (file is a Zip64 central directory record or locator).
		/// </summary>
		fgqpa			= 45
	}

	/// <summary>
	/// A bit flag that specifies the archive's general purpose.
	/// </summary>
	/// <remarks>
	/// This is a set of flags.
	/// </remarks>
	[System.Flags]
	internal enum ehuzi : ushort
	{
		/// <summary>
		/// Shows that the file is encrypted.
		/// </summary>
		tlima = 0x0001,

		/// <summary>
		/// Compression option (bit 1).
		/// </summary>
		gyrsy = 0x0002,

		/// <summary>
		/// Compression option (bit 2).
		/// </summary>
		gncgl = 0x0004,

		/// <summary>
		/// CRC and sizes are stored in a data descriptor following the compressed data.
		/// </summary>
		/// <remarks>
		/// If true, all crc, compressed, and uncompressed sizes in entry header are 0.
		/// </remarks>
		vxsfu = 0x0008,

		/// <summary>
		/// Reserved for enhanced deflating.
		/// </summary>
		lxcus = 0x0010,

		/// <summary>
		/// File is compressed patched data.
		/// </summary>
		vpcjt = 0x0020,

		/// <summary>
		/// Strong encryption.
		/// </summary>
		imhxo = 0x0040,

		/// <summary>
		/// File name and comment are UTF-8 format.
		/// </summary>
		wcbee = 0x0800,

		/// <summary>
		/// Selected values in the local header are masked.
		/// </summary>
		yqhzf = 0x2000,
	}

	/// <summary>
	/// Three values with no shown meaning; their order defines their numeric values 0 to 2.
	/// </summary>
	internal enum fotqu
	{
		mgtwu,
		uvoid,
		jqhbg
	}

	/// <summary>
	/// Contains all single strings thrown in exceptions.
	/// </summary>
	internal static class gozvt
	{
		// ArchiveItem
		public const string uukyq = "ZipArchive object was already disposed.";
		/// <summary>
		/// Message constants shared across operations; some take a {0} format argument.
		/// </summary>
		public const string svknp = "Another operation is pending.";
		public const string sztey = "Cannot retrieve link target, because another operation is pending.";
		public const string rawze = "Cannot close the archive with 'Auto' action, because another operation is pending.";
		public const string hanen = "Cannot close the archive with 'Shrink' action, because another operation is pending.";
		public const string fpukt = "Collection is read-only.";
		public const string ofyoj = "Name cannot be null.";
		public const string pctqv = "Name cannot be empty.";
		public const string xgezf = "Name contains invalid character.";
		public const string lazba = "Specified password is incorrect or encrypted data is corrupted.";
		public const string wodcj = "Specified password cannot be encoded using the current charset. Use only English letters, numbers and ASCII special characters like !@#$%. Alternatively, you can set Options.PasswordEncoding to handle encoding issue, but other programs would probably not be able to decrypt the file.";

		// ZipReader
		public const string lpdlu = "Invalid or corrupted ZIP archive.";
		public const string typwe = "Corrupted extra field in ZIP item header.";
		public const string xepyl = "Compressed data is corrupted.";
		public const string vwtwz = "Compressed data doesn't end properly or stored compressed length is invalid.";
		public const string ejdcu = "Compressed data doesn't end properly or stored uncompressed length is invalid.";

		// ZipWriter
		public const string iczzl = "Cannot set the {0} property because the ZIP archive is not open for writing.";
		public const string zuttv = "Cannot set the {0} property because the item is deleted.";
		public const string dcujx = "Cannot set the {0} property of the root directory.";
		public const string qerqw = "Cannot set the {0} property because another operation is pending.";

		// ZipArchive, ZipArchive.SearchForm
		public const string jcszq = "Cannot extract directory to a stream ('{0}'). Use the ZipArchive.Extract method instead.";
		public const string quouh = "Cannot extract directory to a byte array ('{0}'). Use the ZipArchive.Extract method instead.";
		public const string spuim = "Cannot extract directory to a file ('{0}'). Use the ZipArchive.Extract method instead.";
		public const string cxqbv = "Cannot extract item other than file to a stream ('{0}').";
		public const string gkeju = "Cannot extract item other than file to a byte array ('{0}').";
		public const string ugcke = "Cannot extract item other than file to a file ('{0}').";
		public const string jdpkh = "Cannot delete file because it is a directory ('{0}').";
		public const string hpxpb = "Cannot delete file because it is not a file ('{0}').";
		public const string rrjvi = "Cannot add the file that represents the ZIP archive itself.";
		public const string hqvey = "Cannot add files because the ZIP archive is not open for writing.";
		public const string dulit = "Cannot create directory because the ZIP archive is not open for writing.";
		public const string tmbyr = "Cannot delete items because the ZIP archive is not open for writing.";
		public const string fcbbs = "Cannot open stream from a directory item.";
		public const string nyspy = "Cannot open stream from an item other than file.";
		public const string tbede = "Cannot rename root directory.";
		public const string linus = "Cannot move or rename items because the ZIP archive is not open for writing.";
		public const string zriqw = "Cannot save the ZIP archive because it is not open for writing.";
		public const string ttlza = "Could not find a part of the archive path ('{0}').";
		public const string fegdf = "Could not find a part of the external path ('{0}').";
		public const string ysswp = "Specified path is not a directory '{0}'.";
		public const string vwolw = "Output stream is not opened for writing.";
		public const string rnyky = "Input stream is not opened for reading.";
		public const string khlig = "Item is already deleted.";
		public const string vmpkx = "File is too large.";
		public const string iusom = "ActionOnExistingFiles '{0}' is not allowed when using non-file streams.";
		public const string epacl = "Multidisk archives are not supported.";
		public const string zhiov = "This file uses PKWARE's proprietary encryption algorithm.";
		public const string msglm = "Cannot perform operation because there are some unsaved changes (0x{0:x4}).";
	}
}
