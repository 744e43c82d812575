namespace Rebex.Net
{
	/// <summary>
	/// Item sorting mode.
	/// </summary>
	public enum EwsItemSortBy
	{
		/// <summary>
		/// Sort by received date/time.
		/// </summary>
		ReceivedDate = 0x00,

		/// <summary>
		/// Sort by sent date/time.
		/// </summary>
		SentDate = 0x01,

		/// <summary>
		/// Sort by sender address.
		/// </summary>
		From = 0x52,

		/// <summary>
		/// Sort by recipient address.
		/// </summary>
		To = 0x54,

		/// <summary>
		/// Sort by sender address.
		/// </summary>
		Sender = 0x53,
	}
}
