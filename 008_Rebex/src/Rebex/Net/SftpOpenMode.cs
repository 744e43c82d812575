using System;

namespace Rebex.Net
{
	/// <summary>
	/// File open mode flags.
	/// </summary>
	[Flags]
	internal enum SftpOpenMode
	{
		/// <summary>
		/// No access.
		/// </summary>
		None = 0,

		/// <summary>
		/// Read access.
		/// </summary>
		Read = 0x01,

		/// <summary>
		/// Write access.
		/// </summary>
		Write = 0x02,

		/// <summary>
		/// Set the write pointer to the end of the file (ignored by SftpStream).
		/// </summary>
		Append = 0x04,

		/// <summary>
		/// Create a file if it does not exist.
		/// </summary>
		Create = 0x08,

		/// <summary>
		/// Truncate the file if it exists (ignored by SftpStream).
		/// </summary>
		Truncate = 0x10,

		/// <summary>
		/// Error on create if the file exists (ignored by SftpStream).
		/// </summary>
		Exclusive = 0x20,

		/// <summary>
		/// When reading or writing use text mode, otherwise use binary mode.
		/// </summary>
		Text = 0x40,
	}
}
