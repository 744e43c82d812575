/*
 * Same fields as EventSubscriptionRequestType, with no members of its own.
 */
namespace ioqcn
{
	internal class PushSubscriptionRequestType : EventSubscriptionRequestType
	{
	}
}
