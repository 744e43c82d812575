using wwnop = Rebex.IO.FileSystem.FileSystemException;
using System;
using Rebex.IO.FileSystem;

namespace qgyzs
{
	/// <summary>
	/// Connection failure error; constructors only forward the message and inner error to wwnop.
	/// </summary>
	internal class FileSystemConnectionException : wwnop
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
