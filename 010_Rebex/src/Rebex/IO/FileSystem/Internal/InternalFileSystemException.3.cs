using System;

using System.Net.Sockets;


using Rebex.IO.FileSystem;

namespace Rebex.IO.FileSystem.Internal
{
	/// <summary>
	/// The exception that is thrown when an internal file system operation fails.
	/// </summary>
	[Serializable]
	internal class InternalFileSystemException : FileSystemException
	{
		// Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="InternalFileSystemException"/> class.
		/// </summary>
		public InternalFileSystemException()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="InternalFileSystemException"/> class.
		/// with a specified error message.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public InternalFileSystemException(string message) : base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="InternalFileSystemException"/> class
		/// with a specified error message and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="innerException">The exception that is the cause of the current exception. </param>
		public InternalFileSystemException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="InternalFileSystemException"/> class
		/// with serialized data.
		/// </summary>
		/// <param name="info">The object that holds the serialized object data.</param>
		/// <param name="context">The contextual information about the source or destination.</param>
		protected InternalFileSystemException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
