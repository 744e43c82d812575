namespace Rebex.Net
{
	/// <summary>
	/// Defines message importance.
	/// </summary>
	public enum GraphImportance
	{
		/// <summary>
		/// Unspecified importance.
		/// </summary>
		Normal = 0,

		/// <summary>
		/// Low importance.
		/// </summary>
		Low = 1,

		/// <summary>
		/// High importance.
		/// </summary>
		High = 2
	}
}
