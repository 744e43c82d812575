/*
 * Same payload shape as GetImItemListResponseMessageType: one ImItemListType.
 */
namespace Rebex.Exchange
{
	internal class GetImItemsResponseMessageType:ResponseMessageType
	{
		public ImItemListType ImItemList;
	}
}
