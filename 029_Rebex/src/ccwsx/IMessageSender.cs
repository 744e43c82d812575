/*
 * Sends an untyped message and flushes, each call returning a ksaij.
 */
namespace ccwsx
{
	internal interface IMessageSender
	{
		ksaij Send(object message);
		ksaij Flush();
	}
}
