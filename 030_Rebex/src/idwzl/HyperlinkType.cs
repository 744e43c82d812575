namespace idwzl
{
	/// <summary>
	/// Type of the hyperlink.
	/// </summary>
	internal enum HyperlinkType : int
	{
		/// <summary>
		/// None (0) means no hyperlink, and is the default for a zero-initialised field.
		/// </summary>
		None = 0,
		/// <summary>
		/// Hypertext embedded to terminal data stream.
		/// </summary>
		EmbeddedText = 1,
		/// <summary>
		/// Hypertext string detected by lookup.
		/// </summary>
		DetectedText = 2,
	}
}
