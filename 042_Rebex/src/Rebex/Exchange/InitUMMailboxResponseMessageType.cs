/*
 * Status-only response with just the inherited ResponseMessageType fields.
 */
namespace Rebex.Exchange
{
	internal class InitUMMailboxResponseMessageType:ResponseMessageType
	{
	}
}
