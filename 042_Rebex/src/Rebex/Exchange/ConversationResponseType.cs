/*
 * Conversation result: the conversation id, SyncState bytes and the list of nodes.
 */
namespace Rebex.Exchange
{
	internal class ConversationResponseType
	{
		public ItemIdType ConversationId;

		public byte[] SyncState;

		public ConversationNodeType[] ConversationNodes;
	}
}
