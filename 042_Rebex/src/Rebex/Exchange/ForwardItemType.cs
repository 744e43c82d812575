/*
 * Forward response object; as a SmartResponseType it can add NewBodyContent.
 */
namespace Rebex.Exchange
{
	internal class ForwardItemType:SmartResponseType
	{
	}
}
