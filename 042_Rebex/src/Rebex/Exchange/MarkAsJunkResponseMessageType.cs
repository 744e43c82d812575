/*
 * Response returning the ItemIdType of the moved item.
 */
namespace Rebex.Exchange
{
	internal class MarkAsJunkResponseMessageType : ResponseMessageType
	{
		public ItemIdType MovedItemId;
	}
}
