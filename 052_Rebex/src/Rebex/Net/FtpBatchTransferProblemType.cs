namespace Rebex.Net
{
	/// <summary>
	/// Constants that describe type of batch transfer action problem.
	/// </summary>
	public enum FtpBatchTransferProblemType
	{
		/// <summary>
		/// Numbered from 1 to 13 in order, matching the internal BatchProblemType values with the
		/// same names.
		/// </summary>
		FileExists = 1,
		LinkDetected,
		InfiniteLoopDetected,
		CannotCreateDirectory,
		CannotTransferFile,
		CannotReadFromDirectory,
		CannotFindFile,
		FileNameIsInvalidOnTargetFileSystem,
		DirectoryNameIsInvalidOnTargetFileSystem,
		CannotFindDirectory,
		CannotFindLink,
		CannotResolveLink,
		NotFileOrDirectory
	}
}
