/*
 * Internal exception type derived from Rebex's FileSystemException whose constructors only pass
 * their arguments on to the base constructors.
 */
using System;

namespace FileSystemInternals
{
	internal class InternalFileSystemException : Rebex.IO.FileSystem.FileSystemException
	{
		public InternalFileSystemException()
		{
		}

		public InternalFileSystemException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Passes the causing exception to the base so it becomes the inner exception.
		/// </summary>
		public InternalFileSystemException(string message, Exception innerException)
			 : base(message, innerException)
		{
		}
	}
}
