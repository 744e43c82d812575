using System;
namespace Rebex.IO
{
	/// <summary>
	/// Specifies options for behavior of certain methods that work with the file system.
	/// </summary>
	[Flags]
	internal enum FileSystemOptions
	{
		/// <summary>
		/// Only the specified directory or file is processed.
		/// </summary>
		Default = 0,

		/// <summary>
		/// The specified directory and its subdirectories are processed.
		/// </summary>
		Recursive = 1,

		/// <summary>
		/// Links are not followed, the link itself is processed.
		/// </summary>
		SkipLinks = 2,

		/// <summary>
		/// If a link is encountered, the operation is terminated.
		/// </summary>
		ThrowExceptionOnLinks = 4,

		/// <summary>
		/// File system is traversed as in <b>xcopy</b> command.
		/// </summary>
		XCopy = 9
	}
}
