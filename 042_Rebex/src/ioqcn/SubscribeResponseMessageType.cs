/*
 * Response data holding egpsu notifications and one ztwce subscription.
 */
namespace ioqcn
{
	internal class SubscribeResponseMessageType : pyhvi
	{
		public egpsu[] Notifications;

		public ztwce Subscription;
	}
}
