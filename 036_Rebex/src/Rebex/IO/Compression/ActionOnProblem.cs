namespace Rebex.IO.Compression
{
	/// <summary>
	/// Specifies action taken when a problem occurs.
	/// </summary>
	public enum ActionOnProblem
	{
		/// <summary>
		/// Default action.
		/// </summary>
		Default = 0,

		/// <summary>
		/// Retry.
		/// </summary>
		Retry = 1,

		/// <summary>
		/// Skip.
		/// </summary>
		Skip = 2,

		/// <summary>
		/// Cancel.
		/// </summary>
		Cancel = 3,

		/// <summary>
		/// Overwrite.
		/// </summary>
		Overwrite = 4,

		/// <summary>
		/// Rename.
		/// </summary>
		Rename = 5,

		/// <summary>
		/// Throw an exception.
		/// </summary>
		ThrowException = 6,
	}
}
