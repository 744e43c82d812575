/*
 * Response carrying an ImGroup beside the inherited status fields of ResponseMessageType.
 */
namespace Rebex.Exchange
{
	internal class AddImGroupResponseMessageType:ResponseMessageType
	{
		public ImGroupType ImGroup;
	}
}
