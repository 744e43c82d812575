using FileSystemExceptionImpl = Rebex.IO.FileSystem.FileSystemException;
using System;

namespace Rebex.FileSystem
{
	/// <summary>
	/// Exception thrown when attempting to use reflink clone, but such operation is not supported by the file system.
	/// </summary>
	public class ReflinkUnavailableExceptionImpl : FileSystemExceptionImpl
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ReflinkUnavailableExceptionImpl()
		{
		}
		
		/// <summary>
		/// Constructor with message.
		/// </summary>
		/// <param name="message">
		///   Error message that explains the reason for the exception.
		/// </param>
		public ReflinkUnavailableExceptionImpl(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Constructor with message and inner exception.
		/// </summary>
		/// <param name="message">
		///   Error message that explains the reason for the exception.
		/// </param>
		/// <param name="inner">
		///   Exception that is the cause of the current exception.
		/// </param>
		public ReflinkUnavailableExceptionImpl(string message, Exception inner)
			: base(message, inner)
		{
		}
	}
}
