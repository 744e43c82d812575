namespace ioqcn
{
	/// <summary>
	/// Represents Notifications subscription.
	/// </summary>
	internal class NotificationSubscriptionType : pyhvi
	{
		/// <summary>
		/// The unique identifier of the subscription.
		/// </summary>
		public msrnk SubscriptionId;

		/// <summary>
		/// Events may be null.
		/// </summary>
		public hpwvr[] Events;
	}
}
