namespace ioqcn
{
	/// <summary>
	/// Represents a specific EWS conversation.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
	/// <preliminary/>
	internal class ConversationItem : pyhvi
	{
		/// <summary>
		/// Holds the raw conversation payload without interpreting it.
		/// </summary>
		public jbkni Conversation;
	}
}
