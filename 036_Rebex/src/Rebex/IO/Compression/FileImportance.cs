namespace Rebex.IO.Compression
{
	/// <summary>
	/// Specifies file importance level.
	/// </summary>
	public enum FileImportance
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
