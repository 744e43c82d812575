// ReSharper disable once CheckNamespace
namespace tjfzh
{
	/// <summary>
	/// Specifies the conditions for publishing synchronization activity notifications.
	/// </summary>
	internal enum NotificationMode
	{
		/// <summary>
		/// The synchronization activity notifications are published during all synchronization activity.
		/// </summary>
		Always = 0,

		/// <summary>
		/// Synchronization activity notifications are published only when a synchronization activity takes a certain amount of time, not to be shorter than the time specified in the Rebex.Progress.MonitorInterval property.
		/// </summary>
		Delayed = 1,

		/// <summary>
		/// None turns notifications off entirely; it comes after Always and Delayed.
		/// </summary>
		None = 2,
	}
}
