namespace Rebex.IO.Compression
{
	/// <summary>
	/// Specifies action taken when an item already exists.
	/// </summary>
	public enum ExistingItemAction
	{
		/// <summary>
		/// Throw an exception.
		/// </summary>
		ThrowException = 0,

		/// <summary>
		/// Overwrite.
		/// </summary>
		Overwrite = 1,

		/// <summary>
		/// Overwrite older items.
		/// </summary>
		OverwriteOlder = 2,

		/// <summary>
		/// Overwrite items of different size.
		/// </summary>
		OverwriteDifferentSize = 3,

		/// <summary>
		/// Rename.
		/// </summary>
		Rename = 4,

		/// <summary>
		/// Skip.
		/// </summary>
		Skip = 5,
	}
}
