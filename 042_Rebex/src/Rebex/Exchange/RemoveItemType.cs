/*
 * Response object with no fields of its own, directly under ResponseObjectType.
 */
namespace Rebex.Exchange
{
	internal class RemoveItemType:ResponseObjectType
	{
	}
}
