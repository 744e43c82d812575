/*
 * Reply response object that can add NewBodyContent from SmartResponseType.
 */
namespace Rebex.Exchange
{
	internal class ReplyToItemType:SmartResponseType
	{
	}
}
