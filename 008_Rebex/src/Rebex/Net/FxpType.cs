using System;
using System.IO;

namespace Rebex.Net
{
	/// <summary>
	/// Defines the type of a file.
	/// </summary>
	internal enum FxpType : uint
	{
		/// <summary>
		/// Regular file.
		/// </summary>
		SSH_FILEXFER_TYPE_REGULAR = 0x00000001,

		/// <summary>
		/// Directory.
		/// </summary>
		SSH_FILEXFER_TYPE_DIRECTORY = 0x00000002,

		/// <summary>
		/// File is a symbolic link.
		/// </summary>
		SSH_FILEXFER_TYPE_SYMLINK = 0x00000003,

		/// <summary>
		/// Special file, such as character/block device (v2).
		/// </summary>
		SSH_FILEXFER_TYPE_SPECIAL = 0x00000004,

		/// <summary>
		/// Type of file was not determined (v4+).
		/// </summary>
		SSH_FILEXFER_TYPE_UNKNOWN = 0x00000005,
	}
}
