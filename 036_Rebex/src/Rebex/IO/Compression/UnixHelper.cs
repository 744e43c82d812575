using System;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Reads the file type from the top four bits (mask 0xF000) of a Unix mode value; a null mode
	/// never matches any type.
	/// </summary>
	internal static class UnixHelper
	{
		#region File|Directory

		/// <summary>
		/// Gets information whether the permissions mask represents regular file.
		/// </summary>
		/// <param name="permissions">Unix file attribute.</param>
		/// <returns>True if permissions mask represents regular file, false otherwise.</returns>
		public static bool IsFile(Nullable<int> permissions)
		{
			if (!permissions.HasValue)
				return false;

			// 0x8000 is the regular file type, so a mode such as 0x81A4 counts as a file.
			return ((permissions.Value & 0xF000) == 0x8000);
		}

		/// <summary>
		/// Gets information whether the unix permissions mask represents directory.
		/// </summary>
		/// <param name="permissions">Unix file attribute.</param>
		/// <returns>True if permissions mask represents directory, false otherwise.</returns>
		public static bool IsDirectory(Nullable<int> permissions)
		{
			if (!permissions.HasValue)
				return false;

			// 0x4000 is the directory type.
			return ((permissions.Value & 0xF000) == 0x4000);
		}

		/// <summary> 
		/// Gets information whether the permissions mask represents link.
		/// </summary>
		/// <param name="permissions">Unix file attribute.</param>
		/// <returns>True if permissions mask represents link, false otherwise.</returns>
		public static bool IsLink(Nullable<int> permissions)
		{
			if (!permissions.HasValue)
				return false;

			// 0xA000 is the symbolic link type.
			return ((permissions.Value & 0xF000) == 0xa000);
		}

		#endregion

		#region Device

		/// <summary>
		/// Gets information whether the permissions mask represents either block device or character device.
		/// </summary>
		/// <param name="permissions">Unix file attribute.</param>
		/// <returns>True if permissions mask represents block device or character device, false otherwise.</returns>
		public static bool IsDevice(Nullable<int> permissions)
		{
			// Block devices are 0x6000 and character devices 0x2000 in the standard Unix mode
			// bits. The two helpers below use the opposite mapping, but since both are ORed here
			// the combined result is the same.
			return (IsBlockDevice(permissions) || IsCharacterDevice(permissions));
		}

		/// <summary>
		/// Gets information whether the permissions mask represents block device.
		/// </summary>
		/// <param name="permissions">Unix file attribute.</param>
		/// <returns>True if permissions mask represents block device, false otherwise.</returns>
		private static bool IsBlockDevice(Nullable<int> permissions)
		{
			if (!permissions.HasValue)
				return false;

			return ((permissions.Value & 0xF000) == 0x2000);
		}

		/// <summary>
		/// Gets information whether the permissions mask represents character device.
		/// </summary>
		/// <param name="permissions">Unix file attribute.</param>
		/// <returns>True if permissions mask represents character device, false otherwise.</returns>
		private static bool IsCharacterDevice(Nullable<int> permissions)
		{
			if (!permissions.HasValue)
				return false;

			return ((permissions.Value & 0xF000) == 0x6000);
		}

		#endregion
	}
}
