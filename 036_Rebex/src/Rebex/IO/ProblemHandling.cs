namespace Rebex.IO
{
	/// <summary>
	/// Specifies the bulk problem handling options.
	/// </summary>
	internal enum ProblemHandling
	{
		/// <summary>
		/// Throw an exception.
		/// </summary>
		ThrowException,
		/// <summary>
		/// Skip all remaining files with the same problem that can be skipped.
		/// </summary>
		SkipAll,
		/// <summary>
		/// Overwrite all remaining files with the same problem that can be overwritten.
		/// </summary>
		OverwriteAll,
		/// <summary>
		/// Overwrite all remaining files with the same problem if the source file is more recent.
		/// </summary>
		OverwriteOlder,
		/// <summary>
		/// Overwrite all remaining files with the same problem if the source file size is different.
		/// </summary>
		OverwriteDifferentSize
	}
}
