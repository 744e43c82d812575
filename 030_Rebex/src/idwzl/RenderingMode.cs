namespace idwzl
{
	/// <summary>
	/// Rendering speed mode.
	/// </summary>
	internal enum RenderingMode
	{
		/// <summary>
		/// Realtime mode.
		/// </summary>
		Realtime = 0,

		/// <summary>
		/// Fast mode.
		/// </summary>
		Fast = 1,

		/// <summary>
		/// Transfer mode.
		/// </summary>
		Transfer = 2,
	}
}
