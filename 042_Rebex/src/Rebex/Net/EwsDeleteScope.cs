namespace Rebex.Net
{
	/// <summary>
	/// Specifies the deletion scope when deleting a folder.
	/// </summary>
	/// <remarks>
	/// If the target folder is not empty and <see cref="ItemsAndSubfolders"/> is set, all items and subfolders of the
	/// folder are deleted as well.
	/// If <see cref="ItemsOnly"/> is set, the deletion of a non-empty target folder fails.
	/// </remarks>
	public enum EwsDeleteScope
	{
		/// <summary>
		/// Deletion of a non-empty folder fails.
		/// </summary>
		ItemsOnly = 0,

		/// <summary>
		/// Deletion of a non-empty folder includes its items and subfolders.
		/// </summary>
		ItemsAndSubfolders = 1,
	}
}
