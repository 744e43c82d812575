namespace Rebex.Net
{
	/// <summary>
	/// Encapsulates different modes of <see cref="SftpItemComparer"/> comparisons.
	/// </summary>
	public enum SftpItemComparerType : int
	{
		/// <summary>
		/// Name comparison mode.
		/// </summary>
		Name			= 0,
		/// <summary>
		/// Size comparison mode.
		/// </summary>
		Size			= 1,
		/// <summary>
		/// Created date/time comparison mode.
		/// </summary>
		DateCreated		= 2,
		/// <summary>
		/// Modified date/time comparison mode.
		/// </summary>
		DateModified	= 3,
		/// <summary>
		/// Accessed date/time comparison mode.
		/// </summary>
		DateAccessed	= 4,		
		/// <summary>
		/// File type comparison mode.
		/// </summary>
		FileType		= 5,
	}
}
