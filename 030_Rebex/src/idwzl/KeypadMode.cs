namespace idwzl
{
	/// <summary>
	/// Keypad mode. Normal is the only member and the default.
	/// </summary>
	internal enum KeypadMode : int
	{
		/// <summary>
		/// Ordinary keyboard mode.
		/// </summary>
		Normal = 0,
	}
}
