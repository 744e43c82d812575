namespace Rebex.Net
{
	/// <summary>
	/// Specifies the importance of an <see cref="EwsMessage"/>.
	/// </summary>
	public enum EwsItemImportance
	{
		/// <summary>
		/// Normal priority.
		/// </summary>
		Normal = 0,

		/// <summary>
		/// Low priority.
		/// </summary>
		Low = 1,

		/// <summary>
		/// High priority.
		/// </summary>
		High = 2,
	}
}
