namespace ioqcn
{
	/// <summary>
	/// Represents an operation for removing an existing subscription to the Exchange server.
	/// </summary>
	internal class UnsubscribeType : pyhvi
	{
		/// <summary>
		/// The unique IDs of subscriptions that client wants to remove.
		/// </summary>
		public duzzj[] SubscriptionIds;
	}
}
