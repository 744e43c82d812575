namespace ewzmf
{
	/// <summary>
	/// Terminal text attributes state.
	/// </summary>
	internal enum TextState : int
	{
		/// <summary>
		/// Normal text rendition state.
		/// </summary>
		Normal = 0,

		/// <summary>
		/// Conceals text.
		/// </summary>
		Concealed = 1,

		/// <summary>
		/// Sets the foreground color of the text to black color.
		/// </summary>
		Black = (1 << 1),

		/// <summary>
		/// Underlines text.
		/// </summary>
		Underline = (1 << 2),

		/// <summary>
		/// Inverts foreground and background colors of the text.
		/// </summary>
		Inverse = (1 << 3),

		/// <summary>
		/// Saves current text state and sets <see cref="Black"/>.
		/// </summary>
		Saved = (1 << 4),

		/// <summary>
		/// Disable automatic setting of the <see cref="Inverse"/> state.
		/// </summary>
		NoAutoInverse = (1 << 5),
	}
}
