namespace Rebex.Net
{
	/// <summary>
	/// Defines the item sorting order.
	/// </summary>
	public enum EwsItemSortOrder
	{
		/// <summary>
		/// Ascending order.
		/// </summary>
		Ascending,

		/// <summary>
		/// Descending order.
		/// </summary>
		Descending,
	}
}
