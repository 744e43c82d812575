using Rebex.IO.Compression;

namespace sjqkt
{
	/// <summary>
	/// Specifies host format of the archive - usually indicates the OS.
	/// </summary>
	internal enum lvmjt : int
	{
		/// <summary>
		/// Windows/FAT (includes most previous Windows).
		/// </summary>
		hbdlk = 0,

		/// <summary>
		/// UNIX.
		/// </summary>
		gydpx = 1,

		/// <summary>
		/// Macintosh.
		/// </summary>
		ldlig = 2,

		/// <summary>
		/// NTFS.
		/// </summary>
		rnriv = 0x8000,
	}
}
