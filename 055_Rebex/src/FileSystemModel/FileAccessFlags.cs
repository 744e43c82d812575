using System;

namespace FileSystemModel
{
	/// <summary>
	/// Each member is a distinct power of two so they can be combined with bitwise OR and tested
	/// with HasFlag.
	/// </summary>
	[Flags]
	internal enum FileAccessFlags
	{
		/// <summary>
		/// Zero means no access requested; HasFlag(None) is always true, so test it by equality
		/// instead.
		/// </summary>
		None = 0,

		/// <summary>
		/// Open the file for reading access.
		/// </summary>
		Read = 1,

		/// <summary>
		/// Open the file for writing access.
		/// </summary>
		Write = 2,

		/// <summary>
		/// Open the file for appending the data. This access can only be combined with Write.
		/// </summary>
		Append = 4,

		/// <summary>
		/// Specifies whether the file should be created if it doesn't exist. This access can only be combined with Write.
		/// </summary>
		Create = 8,

		/// <summary>
		/// Specifies whether the file should be truncated if it already exist. This access can only be combined with Write.
		/// </summary>
		Truncate = 16,

		/// <summary>
		/// Open the file for exclusive access. With this flag set, the file can be used by a single user only.
		/// </summary>
		Exclusive = 32,

		/// <summary>
		/// Open the file in text mode. In text mode, each end of line is converted as needed on the particular platform.
		/// </summary>
		Text = 64
	}
}
