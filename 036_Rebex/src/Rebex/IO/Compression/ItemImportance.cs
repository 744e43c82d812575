namespace Rebex.IO.Compression
{
	/// <summary>
	/// Specifies item importance level.
	/// </summary>
	public enum ItemImportance
	{
		/// <summary>
		/// File is not important.
		/// </summary>
		Normal = 0,

		/// <summary>
		/// File is marked as important.
		/// </summary>
		ImportantRead = 1
	}
}
