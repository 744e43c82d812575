namespace Rebex.Net
{
	/// <summary> 
	/// Constants that describe how to compare items.
	/// </summary>
	public enum FtpItemComparerType
	{
		/// <summary> 
		/// Compares by name.
		/// </summary>
		Name = 0,

		/// <summary> 
		/// Compares by size.
		/// </summary>
		Size = 1,
 
		/// <summary> 
		/// Compares by modified date.
		/// </summary> 
		Date = 2,

		/// <summary> 
		/// Compares by file type.
		/// </summary> 
		FileType = 3
	}
}
