using System;
using System.Collections.Generic;
using Rebex.IO.FileSystem;

namespace Rebex.IO
{
	/// <summary>
	/// Provides access to information on a virtual drive.
	/// </summary>
	/// <include file="../../doc/common_doc.xml" path="/comments/class[@name='VDriveInfo']/remarks"/>
	public sealed class VDriveInfo
	{
		/// <summary>
		/// Every virtual drive reports this same fixed format name, whatever file system is
		/// registered behind it.
		/// </summary>
		private const string driveFormat = "Rebex VFS - virtual file system";
		private const string driveNameError = "Argument driveName is invalid. Drive should have format 'VfsProtocolName:/'";
		private const string driveNameNotFound = "Argument driveName is invalid. VFS drive {0} not found.";

		/// <summary>
		/// The free-space and size properties all return this value, so callers should treat -1 as
		/// unknown rather than as a real byte count.
		/// </summary>
		private const long defaultFreeSpaceValue = -1L;

		private readonly string name;

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Rebex.IO.VDriveInfo"/> class, using the specified drive name.
		/// </summary>
		/// <param name="driveName">A valid drive name.</param>
		/// <exception cref="T:System.ArgumentNullException">
		/// <para><paramref name="driveName"/> is a null reference <c>Nothing</c> (<c>null</c> in C#).</para>
		/// </exception>
		/// <exception cref="T:System.ArgumentException">
		/// <para><paramref name="driveName"/> contains invalid format of <see cref="VfsUri"/>.</para>
		/// <para>-or-</para>
		/// <para>The provider name is valid but such provider is not installed.</para>
		/// </exception>
		/// <exception cref="T:System.UriFormatException">
		/// <para><paramref name="driveName"/> contains invalid format of <see cref="VfsUri"/></para>
		/// </exception>
		public VDriveInfo(string driveName)
			: this(driveName, false)
		{
		}

		/// <summary>
		/// With useOriginal set, the name is taken exactly as given and skips the null check,
		/// normalisation and registry lookup. GetDrives uses this for names that come from the
		/// registry itself.
		/// </summary>
		private VDriveInfo(string driveName, bool useOriginal)
		{
			if (useOriginal)
			{
				name = driveName;
				return;
			}

			if (driveName == null)
				throw new ArgumentNullException("driveName");

			// An ordinal, case-insensitive comparison against the empty string matches only the
			// empty string itself; a string of spaces passes this check.
			if (driveName.Equals(String.Empty, StringComparison.OrdinalIgnoreCase))
				throw new ArgumentException("driveName");

			string str = driveName.PrepareVfsParameter();

			// The separator is appended when missing, so "name:" and "name:/" give the same stored
			// drive name.
			if (!str.EndsWith(VfsUri.PathSeparator, StringComparison.OrdinalIgnoreCase))
				str += VfsUri.PathSeparator;

			if (!str.IsVfsPath())
			{
				throw new ArgumentException(driveNameError,
					"driveName");
			}

			// A name with a valid format is still rejected unless a file system is registered for
			// it, so a drive object always names a registered drive when it is built this way.
			if (VfsRegistry.GetFileSystem(VfsUri.FromString(str)) == null)
			{
				throw new ArgumentException(ResourceStrings.Format(driveNameNotFound, str),
					"driveName");
			}

			name = str;
		}

		/// <overloads>Gets the amount of available free space on a virtual drive.</overloads>

		/// <summary>
		/// Gets the amount of available free space on a virtual drive.
		/// </summary>
		/// <value>
		/// A long integer indicating the number of bytes available on the drive.
		/// </value>
		/// <include file="../../doc/common_doc.xml" path="/comments/class[@name='VDriveInfo']/remarks"/>
		public long AvailableFreeSpace
		{
			get { return defaultFreeSpaceValue; }
		}

		/// <summary>
		/// Gets the name of the file system. 
		/// </summary>
		/// <value>
		/// The name of the file system on the drive.
		/// </value>
		/// <include file="../../doc/common_doc.xml" path="/comments/class[@name='VDriveInfo']/remarks"/>
		public string DriveFormat
		{
			get { return driveFormat; }
		}

		/// <summary>
		/// Gets drive type.
		/// </summary>
		/// <value>
		/// A <see cref="System.IO.DriveType"/> value indicating the type of the drive.
		/// </value>
		/// <include file="../../doc/common_doc.xml" path="/comments/class[@name='VDriveInfo']/remarks"/>
		public System.IO.DriveType DriveType
		{
			get { return System.IO.DriveType.Unknown; }
		}

		/// <summary>
		/// Gets a value indicating whether the virtual drive is ready.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the drive is ready;
		///  otherwise, <see langword="false"/>.
		/// </value>
		/// <include file="../../doc/common_doc.xml" path="/comments/class[@name='VDriveInfo']/remarks"/>
		public bool IsReady
		{
			get { return true; }
		}

		/// <summary>
		/// Gets the name of a virtual drive.
		/// </summary>
		/// <value>
		/// The name of the virtual drive.
		/// </value>
		/// <include file="../../doc/common_doc.xml" path="/comments/class[@name='VDriveInfo']/remarks"/>
		public string Name
		{
			get { return name; }
		}
		/// <summary>
		/// Gets a virtual drive's root directory.
		/// </summary>
		/// <value>
		/// An object that contains the drive's root directory.
		/// </value>
		/// <include file="../../doc/common_doc.xml" path="/comments/class[@name='VDriveInfo']/remarks"/>
		public VDirectoryInfo RootVDirectory
		{
			// The root directory is built from the drive name with its trailing separator, so it
			// goes through the public path constructor's validation.
			get { return new VDirectoryInfo(this.name); }
		}
		/// <summary>
		/// Gets the total amount of free space on a virtual drive.
		/// </summary>
		/// <value>
		/// The total free space available on the drive (in bytes).
		/// </value>
		/// <include file="../../doc/common_doc.xml" path="/comments/class[@name='VDriveInfo']/remarks"/>
		public long TotalFreeSpace
		{
			get { return defaultFreeSpaceValue; }
		}

		/// <summary>
		/// Gets the total size of storage space on a virtual drive.
		/// </summary>
		/// <value>
		/// The total size of the drive in bytes.
		/// </value>
		/// <include file="../../doc/common_doc.xml" path="/comments/class[@name='VDriveInfo']/remarks"/>
		public long TotalSize
		{
			get { return defaultFreeSpaceValue; }
		}

		/// <summary>
		/// Gets the volume label of a virtual drive.
		/// </summary>
		/// <value>
		/// The volume label always returns empty string.
		/// </value>
		/// <include file="../../doc/common_doc.xml" path="/comments/class[@name='VDriveInfo']/remarks"/>
		public string VolumeLabel
		{
			get { return string.Empty; }
		}

		/// <summary>
		/// Returns an array of <see cref="VDriveInfo"/> objects.
		/// </summary>
		/// <returns>
		/// An array of type <see cref="VDriveInfo"/> that represents the logical drives in the computer.
		/// </returns>
		/// <exception cref="T:System.IO.IOException">
		/// Drive is invalid or does not mount properly (this exception can encapsulate the specific I/O error).
		/// </exception>
		public static VDriveInfo[] GetDrives()
		{
			try
			{
				// Registry drive names are stored without a separator, so one is appended here to
				// match the form the public constructor produces.
				return new List<VDriveInfo>(FileEnumerable.ConvertFrom(
					VfsRegistry.GetDrives(),
					new FileEnumerable.Converter<string, VDriveInfo>(
						s => new VDriveInfo(string.Concat(s, VfsUri.PathSeparator), true))
				)).ToArray();
			}
			catch (FileSystemException fse)
			{
				// File system failures are turned into the platform's exception types; any other
				// exception passes through unchanged.
				throw fse.ConvertException();
			}
		}


		/// <summary>
		/// Converts name of a drive to a string.
		/// </summary>
		/// <returns>
		/// The name of the drive.
		/// </returns>
		public override string ToString()
		{
			return Name;
		}
	}
}
