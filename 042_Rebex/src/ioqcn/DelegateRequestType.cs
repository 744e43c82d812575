/*
 * Request data naming one kmmsu mailbox, its kmmsu delegates and an mfgpv scope.
 */
namespace ioqcn
{
	internal class DelegateRequestType : pyhvi
	{
		public kmmsu Mailbox;

		public kmmsu[] Delegates;

		public mfgpv DeliveryScope;
	}
}
