namespace ioqcn
{
	/// <summary>
	/// Represents an operation for deleting items from a conversation.
	/// </summary>
	internal class DeleteConversationItemsType : pyhvi
	{
		/// <summary>
		/// DeleteType is a raw string, not an enum, so no value check happens here.
		/// </summary>
		public string[] ConversationIds;

		public string DeleteType;
	}
}
