namespace ioqcn
{
	/// <summary>
	/// Represents an operation for retrieving events of a subscription.
	/// </summary>
	internal class GetEventsType : pyhvi
	{
		/// <summary>
		/// The unique ID associated with the subscription.
		/// </summary>
		public wmloc SubscriptionId;

		/// <summary>
		/// May be null to leave event filtering unset.
		/// </summary>
		public oxtsb[] EventTypes;
	}
}
