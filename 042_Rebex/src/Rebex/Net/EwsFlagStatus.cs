namespace Rebex.Net
{
	/// <summary>
	/// Specifies the flag status of an item.
	/// </summary>
	public enum EwsFlagStatus
	{
		/// <summary>
		/// The item is not flagged.
		/// </summary>
		None = 0,

		/// <summary>
		/// The item is flagged as completed.
		/// </summary>
		Completed = 1,

		/// <summary>
		/// The item is flagged.
		/// </summary>
		Flagged = 2,
	}
}
