/*
 * Classifies archive items by the Unix-style file type kept in the top four bits of a 16-bit
 * attribute value. Each test masks the value with 0xF000 and compares the result with one type
 * code, and a null attribute matches no type.
 */
namespace Rebex
{
	using Rebex;
	using Rebex.IO;
	using Rebex.IO.Compression;

	/// <summary>
	/// Helper functions testing the file type bits of item attributes.
	/// </summary>
	internal static class ArchiveItemTests
	{
		/// <summary>
		/// The mask keeps only the type nibble, so permission bits are ignored; for example 0x81A4
		/// &amp; 0xF000 = 0x8000, which IsRegular accepts.
		/// </summary>
		private const int AttributeFileTypeMask = 0xF000;
		private const int AttributeFileTypeRegularFile = 0x8000;
		private const int AttributeFileTypeDirectory = 0x4000;
		private const int AttributeFileTypeSymbolicLink = 0xA000;
		private const int AttributeFileTypeCharacterDevice = 0x2000;
		private const int AttributeFileTypeBlockDevice = 0x6000;

		public static bool IsRegular(int? attributes)
		{
			if (attributes == null)
				return false;
			attributes &= AttributeFileTypeMask;
			return attributes == AttributeFileTypeRegularFile;
		}

		public static bool IsDirectory(int? attributes)
		{
			if (attributes == null)
				return false;
			attributes &= AttributeFileTypeMask;
			return attributes == AttributeFileTypeDirectory;
		}

		public static bool IsLink(int? attributes)
		{
			if (attributes == null)
				return false;
			attributes &= AttributeFileTypeMask;
			return attributes == AttributeFileTypeSymbolicLink;
		}

		/// <summary>
		/// True for either device kind; both helpers return false on null, so this does too.
		/// </summary>
		public static bool IsDevice(int? attributes)
		{
			return IsCharacterDevice(attributes) || IsBlockDevice(attributes);
		}

		private static bool IsCharacterDevice(int? attributes)
		{
			if (attributes == null)
				return false;
			attributes &= AttributeFileTypeMask;
			return attributes == AttributeFileTypeCharacterDevice;
		}

		private static bool IsBlockDevice(int? attributes)
		{
			if (attributes == null)
				return false;
			attributes &= AttributeFileTypeMask;
			return attributes == AttributeFileTypeBlockDevice;
		}
	}
}
