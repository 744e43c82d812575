namespace ioqcn
{
	/// <summary>
	/// Represents an operation for retrieving the conversation items in a different folders.
	/// </summary>
	internal class GetConversationItemsType : pyhvi
	{
		public msrnk ConversationId;

		public cyfdx ItemShape;

		public gcbvg AdditionalProperties;

		/// <summary>
		/// SortOrder is paired with SortOrderSpecified.
		/// </summary>
		public bool IncludeAll;

		public djauz SortOrder;

		public bool SortOrderSpecified;
	}
}
