namespace Rebex.IO.Compression {
	/// <summary>
	/// Contains methods that check if the UNIX file attributes integer holds a file type (as given in stat() function).
	/// </summary>
	/// <remarks>
	/// These include the permissions and file type.
	/// </remarks>
	internal static class UnixModeHelper {
		/// <summary>
		/// Tests whether <paramref name="val"/> indicates that an item is a regular file.
		/// </summary>
		public static bool IsRegularFile(int? val) {
			if (val == null) {
				return false;
			}

			// Only the file type bits 0xF000 are tested; 0x8000 is a regular file. Permission bits
			// are ignored.
			return (val & 0xF000) == 0x8000;
			/* Really: could be S_IFREG, we can test other bits here:
			 * #define __S_IFDIR       0040000 // Directory.
			 * #define __S_IFCHR       0020000 // Character device.
			 * #define __S_IFBLK       0060000 // Block device.
			 * #define __S_IFREG       0100000 // Regular file.
			 * #define __S_IFIFO       0010000 // FIFO.
			 * #define __S_IFLNK       0120000 // Symbolic link.
			 * #define __S_IFSOCK      0140000 // Socket.
			 * 
			 */
		}

		/// <summary>
		/// Tests whether <paramref name="val"/> indicates that an item is a directory.
		/// </summary>
		public static bool IsDirectory(int? val) {
			if (val == null) {
				return false;
			}

			// 0x4000 is the directory type.
			return (val & 0xF000) == 0x4000;
		}

		/// <summary>
		/// Tests whether <paramref name="val"/> indicates that an item is a link.
		/// </summary>
		public static bool IsSymbolicLink(int? val) {
			if (val == null) {
				return false;
			}

			// 0xA000 is a symbolic link, which has both the 0x8000 and 0x2000 bits, so a full
			// compare on the mask is needed and single-bit tests would be wrong.
			return (val & 0xF000) == 0xA000;
		}

		/// <summary>
		/// Tests whether <paramref name="val"/> indicates that an item is a character or a block device.
		/// </summary>
		public static bool IsDevice(int? val) {
			// A null mode is neither a character nor a block device.
			return IsCharacterDevice(val) || IsBlockDevice(val);
		}



		private static bool IsCharacterDevice(int? val) {
			if (val == null) {
				return false;
			}

			// 0x2000 is a character device, and 0x6000 below is a block device.
			return (val & 0xF000) == 0x2000;
		}

		private static bool IsBlockDevice(int? val) {
			if (val == null) {
				return false;
			}

			return (val & 0xF000) == 0x6000;
		}
	}
}
