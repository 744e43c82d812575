using System;
using System.IO;
using System.Linq;

namespace bovsh
{
	/// <summary>
	/// A drive whose size and free-space figures are never known. Every statistics property returns
	/// -1, and every instance reports itself ready.
	/// </summary>
	public sealed class aeahd
	{
		private const string PRODUCT_NAME = "Rebex VFS - virtual file system";

		private const string ARGUMENT_DRIVE_NAME_INVALID_NO_PROTOCOL_PS2 =
			"Argument driveName is invalid. Drive should have format 'VfsProtocolName:/'";

		private const string ARGUMENT_DRIVE_NAME_INVALID_NO_DRIVE =
			"Argument driveName is invalid. VFS drive {0} not found.";

		/// <summary>
		/// A negative sentinel, so callers must test for values below zero before doing arithmetic
		/// on sizes.
		/// </summary>
		private const long DRIVE_STATISTICS_UNAVAILABLE = -1;

		private readonly string drivePath;

		public aeahd(string driveName)
			: this(driveName, false)
		{
		}

		/// <summary>
		/// Passing ignoreCheck skips every validation and stores the name as given. Only GetDrives
		/// uses it, for names that come from the mapped-drive list.
		/// </summary>
		private aeahd(string driveName, bool ignoreCheck)
		{
			if (ignoreCheck)
			{
				drivePath = driveName;

				return;
			}

			if (driveName == null)
			{
				throw new ArgumentNullException("driveName");
			}

			// With an ordinal comparison against the empty string, this rejects only a zero-length
			// name. Whitespace-only names go on to the format check.
			if (driveName.Equals(string.Empty, StringComparison.OrdinalIgnoreCase))
			{
				throw new ArgumentException("driveName");
			}

			// check 'VirtualFileSystem:' convert to 'VirtualFileSystem:/'
			string normalizedName = xjbyk.uzgvb(driveName);
			// The suffix is appended at most once, so inputs with and without it normalise to the
			// same path.
			if (!normalizedName.EndsWith(xjbyk.lrmde, StringComparison.OrdinalIgnoreCase))
			{
				normalizedName += xjbyk.lrmde;
			}

			// The format is checked before the lookup, so a malformed name fails with the format
			// message even if no drive exists.
			if (!xjbyk.smvym(normalizedName))
			{
				throw new ArgumentException("driveName", ARGUMENT_DRIVE_NAME_INVALID_NO_PROTOCOL_PS2);
			}

			// we should not allow drive-like names "aaa:" when such drive does not exist (throws ArgumentException)
			if (xribg.gvndz(xjbyk.vhtbd(normalizedName)) == null)
			{
				throw new ArgumentException("driveName", qwkbt.vrdzh(ARGUMENT_DRIVE_NAME_INVALID_NO_DRIVE, normalizedName));
			}

			// The stored path is the normalised form, so Path can differ from the argument, for
			// example by the appended suffix.
			drivePath = normalizedName;
		}

		/// <docs>
		/// <summary>
		/// Gets the amount of available free space on a drive, in bytes.
		/// Checks whether the drive has remaining free space before writing to the drive. Use this property if you do
		/// not need to know the total amount of free space available to the user.
		/// </summary>
		/// <returns>A 64-bit signed integer that represents the amount of available free space on a drive,
		/// in bytes.</returns>
		/// <seealso cref="TotalFreeSpace" />
		/// <seealso cref="TotalSize" />
		/// <since>2.6</since>
		/// </docs>
		public long AvailableFreeSpace
		{
			get
			{
				return DRIVE_STATISTICS_UNAVAILABLE;
			}
		}

		/// <docs>
		/// <summary>
		/// Gets the volume label of the drive.
		/// </summary>
		/// <returns>The volume label of the specified drive.</returns>
		/// <seealso cref="DriveFormat" />
		/// <seealso cref="DriveType" />
		/// <since>2.6</since>
		/// </docs>
		public string VolumeLabel
		{
			get
			{
				return PRODUCT_NAME;
			}
		}

		/// <docs>
		/// <summary>
		/// Gets the drive type, such as CD-ROM, removable, network, or fixed drive.
		/// </summary>
		/// <returns>One of the System.IO.DriveInfo.DriveType values that indicates the type of drive.</returns>
		/// <seealso cref="DriveFormat" />
		/// <seealso cref="VolumeLabel" />
		/// <since>2.6</since>
		/// </docs>
		public DriveType DriveType
		{
			get
			{
				return DriveType.Unknown;
			}
		}

		/// <docs>
		/// <summary>
		/// Indicates whether a drive is ready. For example, whether a CD is in a CD drive.
		/// </summary>
		/// <returns>
		/// true if the drive is ready; otherwise, false. If false, properties such as TotalFreeSpace, VolumeLabel, and
		/// DriveFormat, which require a ready drive, do not return valid values.
		/// </returns>
		/// <seealso cref="TotalFreeSpace" />
		/// <seealso cref="TotalSize" />
		/// <seealso cref="VolumeLabel" />
		/// <since>2.6</since>
		/// </docs>
		public bool IsReady
		{
			get
			{
				return true;
			}
		}

		/// <docs>
		/// <summary>
		/// Gets the path that was passed to the constructor.
		/// </summary>
		/// <returns>The path passed to the constructor.</returns>
		/// <since>2.6</since>
		/// </docs>
		public string Path
		{
			get
			{
				return drivePath;
			}
		}

		/// <docs>
		/// <summary>
		/// Gets the root directory of a drive.
		/// </summary>
		/// <returns>An object that contains the root directory of the drive.</returns>
		/// <since>2.6</since>
		/// </docs>
		public yxtae RootDirectory
		{
			get
			{
				// A fresh directory object is built on each read from the stored path.
				return new yxtae(this.drivePath);
			}
		}

		/// <docs>
		/// <summary>
		/// Gets the total amount of free space available on a drive, in bytes.
		/// </summary>
		/// <returns>A 64-bit signed integer that represents the total number of bytes available on a drive.</returns>
		/// <seealso cref="AvailableFreeSpace" />
		/// <seealso cref="TotalSize" />
		/// <since>2.6</since>
		/// </docs>
		public long TotalFreeSpace
		{
			get
			{
				return DRIVE_STATISTICS_UNAVAILABLE;
			}
		}

		/// <docs>
		/// <summary>
		/// Gets the total size of storage space on a drive, in bytes.
		/// </summary>
		/// <returns>A 64-bit signed integer that represents the total size of storage space on a drive, in bytes.</returns>
		/// <seealso cref="AvailableFreeSpace" />
		/// <seealso cref="TotalFreeSpace" />
		/// <since>2.6</since>
		/// </docs>
		public long TotalSize
		{
			get
			{
				return DRIVE_STATISTICS_UNAVAILABLE;
			}
		}

		/// <docs>
		/// <summary>
		/// Gets the name of the file system, such as NTFS or FAT.
		/// </summary>
		/// <returns>The name of the file system on the specified drive.</returns>
		/// <seealso cref="VolumeLabel" />
		/// <seealso cref="DriveType" />
		/// <since>2.6</since>
		/// </docs>
		public string DriveFormat
		{
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Obtains a list of mapped drives.
		/// </summary>
		/// <returns>An array of <see cref="aeahd">drive</see> objects.</returns>
		public static aeahd[] GetDrives()
		{
			try
			{
				var drives = xribg.jldne();

				// The suffix is appended unconditionally. The returned Path values therefore
				// depend on jldne returning names without it.
				return drives.Select(drive => new aeahd(drive + xjbyk.lrmde, true)).ToArray();
			}
			catch (ptjsi ex)
			{
				// The library-specific exception is converted by ismot and rethrown. Other
				// exception types pass through unchanged.
				throw ex.ismot();
			}
		}

		/// <summary>
		/// Returns the string representation of this object. Equal to
		/// <see cref="Path">Path</see> property.
		/// </summary>
		/// <returns>Path of the drive.</returns>
		public override string ToString()
		{
			return Path;
		}
	}
}
