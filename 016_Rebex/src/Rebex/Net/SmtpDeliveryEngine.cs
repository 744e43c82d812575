namespace Rebex.Net
{
	/// <summary>
	/// Specifies the delivery engine used by the <see cref="SmtpClient"/>.
	/// </summary>
	public enum SmtpDeliveryEngine
	{
		/// <summary>
		/// Internal implementation of the SMTP protocol.
		/// </summary>
		Rebex = 0
	}
}
