namespace idwzl
{
	/// <summary>
	/// Types of host-related activities to perform.
	/// </summary>
	internal enum WindowOperation : int
	{
		/// <summary>
		/// De-iconify window.
		/// </summary>
		Deiconify = 1,

		/// <summary>
		/// Iconify window.
		/// </summary>
		Iconify = 2,

		/// <summary>
		/// Ask for window state.
		/// </summary>
		QueryState = 3,

		/// <summary>
		/// Set requested window state.
		/// </summary>
		SetState = 4,

		/// <summary>
		/// Maximize window.
		/// </summary>
		Maximize = 5,
	}
}
