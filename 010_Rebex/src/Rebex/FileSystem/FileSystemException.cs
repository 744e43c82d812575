using System;
using System.Runtime.Serialization;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// Represents file system exception.
	/// </summary>
	[Serializable]
	public class FileSystemException : Exception
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="T:Rebex.IO.FileSystem.FileSystemException" /> class.
		/// </summary>
		public FileSystemException()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Rebex.IO.FileSystem.FileSystemException" /> class.
		/// </summary>
		/// <param name="message">The exception message.</param>
		public FileSystemException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Rebex.IO.FileSystem.FileSystemException" /> class.
		/// </summary>
		/// <param name="message">The exception message.</param>
		/// <param name="innerException">Inner exception, which caused this exception.</param>
		public FileSystemException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Rebex.IO.FileSystem.FileSystemException" /> class.
		/// </summary>
		/// <param name="info">A <see cref="T:System.Runtime.Serialization.SerializationInfo" /> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">A <see cref="T:System.Runtime.Serialization.StreamingContext" /> that contains contextual information about the source or destination.</param>
		protected FileSystemException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
