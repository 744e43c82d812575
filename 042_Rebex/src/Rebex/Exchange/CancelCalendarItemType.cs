/*
 * Cancel response object; as a SmartResponseType it can carry a NewBodyContent body.
 */
namespace Rebex.Exchange
{
	internal class CancelCalendarItemType:SmartResponseType
	{
	}
}
