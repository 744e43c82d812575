using System;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Specifies flags to open ZIP archive.
	/// </summary>
	[Flags]
	public enum OpenFlags
	{
		/// <summary>
		/// Items can be added to the archive.
		/// </summary>
		AllowAdd = 1,

		/// <summary>
		/// Items can be deleted from the archive.
		/// </summary>
		AllowDelete = 2,

		/// <summary>
		/// Existing items can be changed in the archive.
		/// </summary>
		AllowUpdate = 4,
	}
}
