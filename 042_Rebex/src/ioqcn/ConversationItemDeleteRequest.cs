namespace ioqcn
{
	/// <summary>
	/// Represents an operation to delete items from a conversation.
	/// </summary>
	internal class ConversationItemDeleteRequest : pyhvi
	{
		/// <summary>
		/// Both fields must be set before the request is sent; no defaults are applied.
		/// </summary>
		public tvlqu ConversationId;

		public xmyqn DeleteMode;
	}
}
