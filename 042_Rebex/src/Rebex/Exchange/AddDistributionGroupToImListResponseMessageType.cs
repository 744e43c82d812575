/*
 * Response message adding an ImGroup to the status fields of ResponseMessageType.
 */
namespace Rebex.Exchange
{
	internal class AddDistributionGroupToImListResponseMessageType:ResponseMessageType
	{
		public ImGroupType ImGroup;
	}
}
