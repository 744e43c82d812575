namespace ioqcn
{
	/// <summary>
	/// Represents an operation to update read state of items in an Microsoft Exchange conversation.
	/// </summary>
	internal class ConversationItemReadStateUpdateRequest : pyhvi
	{
		/// <summary>
		/// Only the conversation id is carried; the read state comes from elsewhere.
		/// </summary>
		public tvlqu ConversationId;
	}
}
