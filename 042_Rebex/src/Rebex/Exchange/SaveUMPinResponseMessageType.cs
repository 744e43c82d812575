/*
 * Status-only response carrying only the inherited ResponseMessageType fields.
 */
namespace Rebex.Exchange
{
	internal class SaveUMPinResponseMessageType:ResponseMessageType
	{
	}
}
