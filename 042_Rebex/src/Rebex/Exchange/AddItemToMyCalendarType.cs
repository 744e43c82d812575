/*
 * Response object with no fields of its own; its type alone sets it apart from sibling response
 * objects.
 */
namespace Rebex.Exchange
{
	internal class AddItemToMyCalendarType:ResponseObjectType
	{
	}
}
