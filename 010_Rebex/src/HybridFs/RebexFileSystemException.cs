/*
 * Declares an internal exception derived from Rebex's FileSystemException, whose constructors pass
 * a message and an optional inner exception to the base.
 */
namespace HybridFs
{
	#region using

	using System;
	using Rebex.IO.FileSystem;

	#endregion

	#region internal class RebexFileSystemException : FileSystemException

	internal class RebexFileSystemException : FileSystemException
	{
		#region Constructors

		public RebexFileSystemException()
		{
		}

		public RebexFileSystemException(string message) : base(message) {}

		public RebexFileSystemException(string message, Exception innerException) : base(message, innerException) {}

		#endregion
	}

	#endregion
}
