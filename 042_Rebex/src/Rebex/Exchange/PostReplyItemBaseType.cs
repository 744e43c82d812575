/*
 * Base with no fields of its own, sitting between ResponseObjectType and PostReplyItemType.
 */
namespace Rebex.Exchange
{
	internal class PostReplyItemBaseType:ResponseObjectType
	{
	}
}
