namespace idwzl
{
	/// <summary>
	/// Character insertion modes.
	/// </summary>
	internal enum InsertMode : int
	{
		/// <summary>
		/// Replace mode.
		/// </summary>
		Replace = 0,

		// Insert mode
		Insert = 1,
	}
}
