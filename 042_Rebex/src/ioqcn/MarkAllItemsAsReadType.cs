namespace ioqcn
{
	/// <summary>
	/// Represents an operation that sets the IsRead value for all conversation items contained in the specified folder to a specific value.
	/// </summary>
	internal class MarkAllItemsAsReadType : pyhvi
	{
		/// <summary>
		/// The unique ID of the folder where conversation items are marked as read.
		/// </summary>
		public msrnk FolderId;

		/// <summary>
		/// Conversations may be null or empty.
		/// </summary>
		public hpwvr[] Conversations;
	}
}
