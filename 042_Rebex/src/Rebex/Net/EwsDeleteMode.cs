namespace Rebex.Net
{
	/// <summary>
	/// Specifies the deletion method.
	/// </summary>
	public enum EwsDeleteMode
	{
		/// <summary>
		/// Move the item(s) to the Deleted Items folder.
		/// </summary>
		MoveToDeletedItems = 0,

		/// <summary>
		/// Delete the item(s) permanently.
		/// </summary>
		Permanent = 1,
	}
}
