using System;
using Rebex.IO.FileSystem;

namespace qgyzs
{
	/// <summary>
	/// Connection failure error; constructors only forward the message and inner error to FileSystemException.
	/// </summary>
	internal class FileSystemConnectionException : FileSystemException
	{
		public FileSystemConnectionException()
		{
		}

		public FileSystemConnectionException(string message)
			: base(message)
		{
		}

		public FileSystemConnectionException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	} // class FileSystemConnectionException
}
