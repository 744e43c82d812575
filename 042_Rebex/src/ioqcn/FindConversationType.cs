namespace ioqcn
{
	/// <summary>
	/// Represents an operation for retrieving the conversations items from given folder.
	/// </summary>
	internal class FindConversationType : pyhvi
	{
		public roemc PageView;

		public tzhwz[] Restrictions;

		public msrnk ParentFolderId;

		public topxz SortOrder;

		/// <summary>
		/// SortOrder is sent only when SortOrderSpecified is true.
		/// </summary>
		public bool SortOrderSpecified;

		public kbjpx QueryString;

		public zlwkh ConversationShape;

		public zbuje MailboxScope;

		/// <summary>
		/// Same pairing for MailboxScope and TraversalSpecified: an unflagged value is dropped.
		/// </summary>
		public bool MailboxScopeSpecified;

		public tktvw Traversal;

		public bool TraversalSpecified;
	}
}
