/*
 * Response wrapping an ImItemListType of groups and personas.
 */
namespace Rebex.Exchange
{
	internal class GetImItemListResponseMessageType:ResponseMessageType
	{
		public ImItemListType ImItemList;
	}
}
