/*
 * Response returning a PhoneCallIdType beside the status fields.
 */
namespace Rebex.Exchange
{
	internal class PlayOnPhoneResponseMessageType : ResponseMessageType
	{
		public PhoneCallIdType PhoneCallId;
	}
}
