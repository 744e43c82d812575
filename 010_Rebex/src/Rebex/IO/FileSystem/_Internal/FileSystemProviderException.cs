using System;

namespace Rebex.IO.FileSystem._Internal
{
	/// <summary>
	/// Exception raised by internal file system provider logic.
	/// </summary>
	internal class FileSystemProviderException : FileSystemException
	{
		public FileSystemProviderException()
		{
		}

		public FileSystemProviderException(string message) : base(message)
		{
		}

		/// <summary>
		/// Keeps the underlying failure as InnerException so callers still see the original cause.
		/// </summary>
		public FileSystemProviderException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
