namespace FileSystemModel
{
	/// <summary>
	/// Members are numbered implicitly from zero, so ThrowException is the default value;
	/// reordering changes the default.
	/// </summary>
	internal enum OverwriteMode
	{
		/// <summary>
		/// Specifies that the <see cref="SftpException"/> should be thrown and the whole operation should be aborted.
		/// </summary>
		ThrowException,
		/// <summary>
		/// Specifies that the existing destitantion file or directory should be skipped.
		/// </summary>
		SkipAll,
		/// <summary>
		/// Specifies that the existing destitantion file or directory should be overwritten.
		/// </summary>
		OverwriteAll,
		/// <summary>
		/// Specifies that the existing older destitantion file should be overwritten and newer destitantion file should be skipped.
		/// </summary>
		OverwriteOlder,
		/// <summary>
		/// Specifies that the existing different destitantion file should be overwritten and same destitantion file should be skipped.
		/// </summary>
		OverwriteDifferentSize
	}
}
