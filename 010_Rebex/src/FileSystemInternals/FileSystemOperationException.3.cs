using System;
using System.Runtime.Serialization;

using Rebex.IO.FileSystem;

namespace FileSystemInternals
{
	/// <summary>
	/// Represents a file system operation error.
	/// </summary>
	[Serializable]
	internal class FileSystemOperationException : FileSystemException
	{
		/// <overloads>
		/// Initializes a new instance of the <see cref="FileSystemInternals.FileSystemOperationException"/> class.
		/// </overloads>
		/// <summary>
		/// Initializes a new instance of the <see cref="FileSystemInternals.FileSystemOperationException"/> class.
		/// </summary>
		public FileSystemOperationException()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FileSystemInternals.FileSystemOperationException"/> class
		/// with a specified error message.
		/// </summary>
		public FileSystemOperationException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FileSystemInternals.FileSystemOperationException"/> class
		/// with a specified error message and a reference to the inner exception
		/// that is the cause of this exception.
		/// </summary>
		public FileSystemOperationException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FileSystemInternals.FileSystemOperationException"/> class
		/// with serialized data.
		/// </summary>
		protected FileSystemOperationException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
