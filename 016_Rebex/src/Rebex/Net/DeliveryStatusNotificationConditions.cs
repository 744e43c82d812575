using System;

namespace Rebex.Net
{
	/// <summary>
	/// Specifies when a delivery status notification should be sent by the server.
	/// </summary>
	[Flags]
	public enum DeliveryStatusNotificationConditions
	{

		/// <summary>
		///  Empty notify, report no conditions. Length is zero. Meaning is "NEVER".
		/// </summary>
		None = 0,

		/// <summary>
		///  Report successful delivery.
		/// </summary>
		Success = (1 << 0),

		/// <summary>
		/// Report delivery failure.
		/// </summary>
		Failure = (1 << 1),

		/// <summary>
		/// Report delay in delivery.
		/// </summary>
		/// <remarks>
		/// Notice that if a notification is sent only when a delay occurs when trying to deliver a message, then delay 
		/// notifications are likely to arrive touch before notifications for successful delivery of the message to the 
		/// relaying or delivering component. 
		/// </remarks>
		Delay = (1 << 2),

		/// <summary>
		/// Report all cases.
		/// </summary>
		/// <remarks>
		/// This is equivalent to specifying Success, Failure and Delay together.
		/// </remarks>
		All = (Success | Failure | Delay),
	}
}
