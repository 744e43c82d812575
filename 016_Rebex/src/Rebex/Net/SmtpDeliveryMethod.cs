namespace Rebex.Net
{
	/// <summary>
	/// Specifies how messages sent by the <see cref="SmtpClient"/> are delivered.
	/// </summary>
	public enum SmtpDeliveryMethod
	{
		/// <summary>
		/// Send the message to an SMTP server for delivery.
		/// </summary>
		Smtp = 0, 

		/// <summary>
		/// Copy the message to the directory specified by the
		/// <see cref="SmtpClient.PickupDirectory"/> property.
		/// </summary>
		PickupDirectory = 1,

		/// <summary>
		/// This value is obsolete. Use <see cref="PickupDirectory" /> instead.
		/// </summary>
		[System.Obsolete("IisPickupDirectory has been deprecated. Use PickupDirectory instead.", false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.Browsable(false)]
		IisPickupDirectory = 1 
	}
}
