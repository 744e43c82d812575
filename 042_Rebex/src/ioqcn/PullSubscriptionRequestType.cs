/*
 * Adds nothing to EventSubscriptionRequestType; only its distinct type sets it apart.
 */
namespace ioqcn
{
	internal class PullSubscriptionRequestType : EventSubscriptionRequestType
	{
	}
}
