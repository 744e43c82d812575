namespace ipksn
{
	/// <summary>
	/// Describes file system entry type.
	/// </summary>
	internal enum cajrl
	{
		/// <summary>
		/// Unknown entry type.
		/// </summary>
		gadza,
		lkrqa,
		/// <summary>
		/// File system entry is a directory.
		/// </summary>
		aqkje,
		/// <summary>
		/// File system entry is a file.
		/// </summary>
		rzdyr
	}
}
