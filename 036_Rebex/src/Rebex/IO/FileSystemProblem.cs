namespace Rebex.IO
{
	/// <summary>
	/// Specifies the problem encountered when working with the file system.
	/// </summary>
	internal enum FileSystemProblem
	{
		/// <summary>
		/// A file with the name specified already exists.
		/// </summary>
		FileExists = 1,

		/// <summary>
		/// The file is a link but it was expected that it is not a link.
		/// </summary>
		LinkDetected,

		/// <summary>
		/// An infinite loop was detected during traversal of the hierarchy.
		/// </summary>
		InfiniteLoopDetected,

		/// <summary>
		/// Cannot create directory.
		/// </summary>
		CannotCreateDirectory,

		/// <summary>
		/// Cannot transfer file.
		/// </summary>
		CannotTransferFile,

		/// <summary>
		/// Cannot read from directory.
		/// </summary>
		CannotReadFromDirectory,

		/// <summary>
		/// Cannot find file.
		/// </summary>
		CannotFindFile,

		/// <summary>
		/// A file name is not valid on the target file system.
		/// </summary>
		FileNameIsInvalidOnTargetFileSystem,

		/// <summary>
		/// A directory name is not valid on the target file system.
		/// </summary>
		DirectoryNameIsInvalidOnTargetFileSystem,

		/// <summary>
		/// Cannot find directory.
		/// </summary>
		CannotFindDirectory,

		/// <summary>
		/// Cannot find link.
		/// </summary>
		CannotFindLink,

		/// <summary>
		/// Cannot resolve link.
		/// </summary>
		CannotResolveLink,

		/// <summary>
		/// File system structure is not file or directory.
		/// </summary>
		NotFileOrDirectory,

		/// <summary>
		/// Operation canceled.
		/// </summary>
		OperationCanceled,

		/// <summary>
		/// Item has attributes not supported by the task.
		/// </summary>
		UnsupportedItem
	}
}
