namespace Rebex.IO.Compression
{
	/// <summary>
	/// Specifies where item data is located.
	/// </summary>
	public enum ItemLocation
	{
		/// <summary>
		/// In the archive.
		/// </summary>
		Archive = 1,

		/// <summary>
		/// On disk.
		/// </summary>
		Disk = 2,

		/// <summary>
		/// In memory.
		/// </summary>
		Memory = 4,

		/// <summary>
		/// In temporary file.
		/// </summary>
		TemporaryFile = 8,
	}
}
