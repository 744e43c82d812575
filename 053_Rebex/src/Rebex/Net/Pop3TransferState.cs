namespace Rebex.Net
{
	/// <summary>
	/// Defines possible transfer states.
	/// </summary>
	public enum Pop3TransferState
	{
		/// <summary>
		/// The object is idle.
		/// </summary>
		None = 0,

		/// <summary>
		/// Downloading a message.
		/// </summary>
		Downloading = 1,
	}
}
