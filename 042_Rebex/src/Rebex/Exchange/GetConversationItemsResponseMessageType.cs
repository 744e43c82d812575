/*
 * Response wrapping one ConversationResponseType with its nodes.
 */
namespace Rebex.Exchange
{
	internal class GetConversationItemsResponseMessageType:ResponseMessageType
	{
		public ConversationResponseType Conversation;
	}
}
