/*
 * One conversation node: its message id, its parent's message id and the items at that node.
 */
namespace Rebex.Exchange
{
	internal class ConversationNodeType
	{
		public string InternetMessageId;

		public string ParentInternetMessageId;

		public ItemArrayType Items;
	}
}
