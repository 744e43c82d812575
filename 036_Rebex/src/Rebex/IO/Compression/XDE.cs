namespace Rebex.IO.Compression {
	/// <summary>
	/// [Internal] Extension methods for Unix attributes.
	/// </summary>
	internal static class XDE {
		/// <summary>
		/// Whether the link is for a file. Hence, the high 4 bits are equal to <c>1000</c> (binary representation).
		/// <paramref name="unixAttributes"/> can be null.
		/// </summary>
		public static bool IsFile(int? unixAttributes) {
			if (!unixAttributes.HasValue) {
				return false;
			}
			// The file-type field (bits 12 to 15) is masked and compared as a whole. The types are
			// values, not flags, so a bit test would read a symlink (0xA000) as a regular file
			// (0x8000). E.g. mode 0x81A4 is a regular file and 0x41ED is a directory. Null always
			// gives false.
			return (unixAttributes.Value & S_IFMT) == S_IFREG;
		}

		/// <summary>
		/// Whether the link is for a directory. Hence, the high 4 bits are equal to <c>0100</c> (binary representation).
		/// <paramref name="unixAttributes"/> can be null.
		/// </summary>
		public static bool IsDirectory(int? unixAttributes) {
			if (!unixAttributes.HasValue) {
				return false;
			}
			return (unixAttributes.Value & S_IFMT) == S_IFDIR;
		}

		/// <summary>
		/// Whether the link is for a symbolic link. Hence, the high 4 bits are equal to <c>1010</c> (binary representation).
		/// <paramref name="unixAttributes"/> can be null.
		/// </summary>
		public static bool IsSymLink(int? unixAttributes) {
			if (!unixAttributes.HasValue) {
				return false;
			}
			return (unixAttributes.Value & S_IFMT) == S_IFLNK;
		}

		/// <summary>
		/// Whether the link is of a special type. Hence, the high 4 bits are equal to <c>0x10</c> (binary representation).
		/// <paramref name="unixAttributes"/> can be null.
		/// </summary>
		public static bool IsSpecial(int? unixAttributes) {
			// Only character and block devices count. FIFOs (0x1000), sockets (0xC000) and all
			// other types return false.
			return IsCharDevice(unixAttributes) || IsBlockDevice(unixAttributes);
		}

		/// <summary>
		/// Whether the link is of a character device type. Hence, the high 4 bits are equal to <c>0010</c> (binary representation).
		/// <paramref name="unixAttributes"/> can be null.
		/// </summary>
		private static bool IsCharDevice(int? unixAttributes) {
			if (!unixAttributes.HasValue) {
				return false;
			}
			return (unixAttributes.Value & S_IFMT) == S_IFCHR;
		}

		/// <summary>
		/// Whether the link is of a block device type. Hence, the high 4 bits are equal to <c>0110</c> (binary representation).
		/// <paramref name="unixAttributes"/> can be null.
		/// </summary>
		private static bool IsBlockDevice(int? unixAttributes) {
			if (!unixAttributes.HasValue) {
				return false;
			}
			return (unixAttributes.Value & S_IFMT) == S_IFBLK;
		}

		private const int S_IFMT = 0xF000;
		private const int S_IFCHR = 0x2000;
		private const int S_IFDIR = 0x4000;
		private const int S_IFBLK = 0x6000;
		private const int S_IFREG = 0x8000;
		private const int S_IFLNK = 0xA000;
	}
}
