namespace Rebex.Net
{
	/// <summary>
	/// Defines the format of a message body.
	/// </summary>
	public enum GraphBodyContentType
	{
		/// <summary>
		/// Default body format.
		/// </summary>
		Default = 0,

		/// <summary>
		/// Plain text body.
		/// </summary>
		Text = 1,

		/// <summary>
		/// HTML body.
		/// </summary>
		Html = 2
	}
}
