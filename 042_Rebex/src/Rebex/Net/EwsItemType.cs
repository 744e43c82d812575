namespace Rebex.Net
{
	/// <summary>
	/// Specifies the type of an <see cref="EwsItem"/>.
	/// </summary>
	public enum EwsItemType
	{
		/// <summary>
		/// Unknown item type.
		/// </summary>
		Unknown = 0,

		/// <summary>
		/// Message item.
		/// </summary>
		Message = 1,

		/// <summary>
		/// Contact item.
		/// </summary>
		Contact = 2,

		/// <summary>
		/// Calendar item.
		/// </summary>
		CalendarItem = 3,

		/// <summary>
		/// Task item.
		/// </summary>
		Task = 4,

		/// <summary>
		/// Post item.
		/// </summary>
		Post = 5,

		/// <summary>
		/// Distribution list item.
		/// </summary>
		DistributionList = 6,
	}
}
