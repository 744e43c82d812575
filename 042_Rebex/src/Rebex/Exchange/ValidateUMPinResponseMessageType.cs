/*
 * Response returning a PinInfoType, the same payload as GetUMPinResponseMessageType.
 */
namespace Rebex.Exchange
{
	internal class ValidateUMPinResponseMessageType:ResponseMessageType
	{
		public PinInfoType PinInfo;
	}
}
