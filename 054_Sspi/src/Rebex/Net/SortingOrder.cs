using Rebex;

namespace Rebex.Net
{
	/// <summary>
	/// List sort order.
	/// </summary>
	public enum SortingOrder
	{
		/// <summary>
		/// Smallest values first.
		/// </summary>
		Ascending,

		/// <summary>
		/// Largest values first.
		/// </summary>
		Descending
	}

}
