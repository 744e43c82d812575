using FileSystemExceptionImpl = Rebex.IO.FileSystem.FileSystemException;
using System;

namespace Rebex.FileSystem
{
	/// <summary>
	/// Exception thrown when path is longer than what is supported by the file system.
	/// </summary>
	public class PathTooLongExceptionImpl : FileSystemExceptionImpl
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PathTooLongExceptionImpl"/> class.
		/// </summary>
		public PathTooLongExceptionImpl()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="PathTooLongExceptionImpl"/> class using message.
		/// </summary>
		/// <param name="message">
		///   Error message that explains the reason for the exception.
		/// </param>
		public PathTooLongExceptionImpl(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PathTooLongExceptionImpl"/> class using message and inner exception.
		/// </summary>
		/// <param name="message">
		///   Error message that explains the reason for the exception.
		/// </param>
		/// <param name="inner">
		///   Exception that is the cause of the current exception.
		/// </param>
		public PathTooLongExceptionImpl(string message, Exception inner)
			: base(message, inner)
		{
		}
	}
}
