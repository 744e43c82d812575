/*
 * Reply-all response object that can add NewBodyContent.
 */
namespace Rebex.Exchange
{
	internal class ReplyAllToItemType:SmartResponseType
	{
	}
}
