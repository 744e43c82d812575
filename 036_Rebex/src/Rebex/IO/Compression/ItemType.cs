namespace Rebex.IO.Compression
{
	/// <summary>
	/// Specifies type of an item.
	/// </summary>
	public enum ItemType
	{
		/// <summary>
		/// Unknown item.
		/// </summary>
		Unknown = 0,

		/// <summary>
		/// File.
		/// </summary>
		File = 1,

		/// <summary>
		/// Directory.
		/// </summary>
		Directory = 2,

		/// <summary>
		/// Link.
		/// </summary>
		Link = 3,

		/// <summary>
		/// Volume label.
		/// </summary>
		VolumeLabel = 5,
	}
}
