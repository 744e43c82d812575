namespace idwzl
{
	/// <summary>
	/// Selects what a restore operation brings back.
	/// </summary>
	internal enum RestoreTarget : int
	{
		/// <summary>
		/// Restore cursor position.
		/// </summary>
		CursorPosition = 0,

		/// <summary>
		/// Restore mapping function.
		/// </summary>
		MappingFunction = 1,
	}
}
