/*
 * Classifies a Unix mode by its file-type bits under mask 0xF000: 0x8000 is a regular file, 0x4000
 * a directory, 0xA000 a link, and 0x2000 or 0x6000 a device. A null mode matches no type, and
 * 0x81A4, for example, is a file.
 */
namespace gxmkg
{
	internal static class upfeh
	{
		public static bool IsFile(int? unixMode)
		{
			return
				unixMode.HasValue &&
				(unixMode.Value & 0xF000) == 0x8000;
		}

		public static bool IsDirectory(int? unixMode)
		{
			return
				unixMode.HasValue &&
				(unixMode.Value & 0xF000) == 0x4000;
		}

		public static bool IsLink(int? unixMode)
		{
			return
				unixMode.HasValue &&
				(unixMode.Value & 0xF000) == 0xA000;
		}

		public static bool IsDevice(int? unixMode)
		{
			return
				CharDevice(unixMode) || BlockDevice(unixMode);
		}

		private static bool CharDevice(int? unixMode)
		{
			return
				unixMode.HasValue &&
				(unixMode.Value & 0xF000) == 0x2000;
		}

		private static bool BlockDevice(int? unixMode)
		{
			return
				unixMode.HasValue &&
				(unixMode.Value & 0xF000) == 0x6000;
		}
	}
}
