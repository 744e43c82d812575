/*
 * Response returning a PinInfoType, the same payload that ValidateUMPinResponseMessageType
 * carries.
 */
namespace Rebex.Exchange
{
	internal class GetUMPinResponseMessageType:ResponseMessageType
	{
		public PinInfoType PinInfo;
	}
}
