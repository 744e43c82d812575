namespace Rebex.IO
{
	/// <summary>
	/// Specifies whether a detected condition holds.
	/// </summary>
	internal enum DetectionResult
	{
		/// <summary>
		/// The condition does not hold.
		/// </summary>
		No,

		/// <summary>
		/// The condition holds.
		/// </summary>
		Yes,

		/// <summary>
		/// Unable to determine whether the condition holds.
		/// </summary>
		Unknown
	}
}
