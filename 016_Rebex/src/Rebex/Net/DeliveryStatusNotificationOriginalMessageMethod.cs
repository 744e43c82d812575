namespace Rebex.Net
{
	///<summary>
	/// Specifies whether delivery status notifications should contain only headers of the original message or also its body.
	///</summary>
	public enum DeliveryStatusNotificationOriginalMessageMethod
	{
		///<summary>
		/// Originall message body is included in the notification by the server if RET flag is not set (e.g. using
		/// 'RET FULL' command when sending a message).
		///</summary>
		Default = 0,
		
		///<summary>
		/// Notifications should contain the whole original message including its body.
		///</summary>
		FullMessage = 1,

		///<summary>
		/// Notifications should contain only the headers of the original message.
		///</summary>
		HeadersOnly = 2
	}
}
