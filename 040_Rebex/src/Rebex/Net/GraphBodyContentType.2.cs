namespace Rebex.Net
{
	/// <summary>
	/// Message body content types.
	/// </summary>
	internal enum GraphBodyContentType
	{
		/// <summary>
		/// Plain text.
		/// </summary>
		Text = 0,

		/// <summary>
		/// HTML formatted text.
		/// </summary>
		Html = 1,

		/// <summary>
		/// Email headers.
		/// </summary>
		Headers = 2,

		/// <summary>
		/// Application details.
		/// </summary>
		Application = 3,

		/// <summary>
		/// Event details.
		/// </summary>
		Event = 4,

		/// <summary>
		/// Dialog details.
		/// </summary>
		Dialog = 5,

		/// <summary>
		/// Meeting details.
		/// </summary>
		Meeting = 6,

		/// <summary>
		/// Notification details.
		/// </summary>
		Notification = 7,

		/// <summary>
		/// Sharing details.
		/// </summary>
		Sharing = 8,

		/// <summary>
		/// Hub session details.
		/// </summary>
		HubSession = 9,

		/// <summary>
		/// Unknown.
		/// </summary>
		Unknown = 10,
	}
}
