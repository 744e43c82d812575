/*
 * Response wrapping one ClientIntentType result.
 */
namespace Rebex.Exchange
{
	internal class GetClientIntentResponseMessageType:ResponseMessageType
	{
		public ClientIntentType ClientIntent;
	}
}
