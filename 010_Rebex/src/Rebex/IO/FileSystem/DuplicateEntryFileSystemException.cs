using System;
using System.Runtime.Serialization;

using Rebex.IO.FileSystem;

namespace Rebex.IO.FileSystem {

	/// <summary>
	/// The exception that is thrown when a virtual file system (usually an archive) contains a duplicate file name.
	/// </summary>
	[Serializable]
	internal class DuplicateEntryFileSystemException : FileSystemException {
		/// <summary>
		/// Initializes a new instance of the <see cref="DuplicateEntryFileSystemException"/> class.
		/// </summary>
		public DuplicateEntryFileSystemException() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="DuplicateEntryFileSystemException"/> class.
		/// </summary>
		/// <param name="message"> The <see cref="FileSystemException.Message"/> property message. </param>
		public DuplicateEntryFileSystemException(string message) : base(message) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="DuplicateEntryFileSystemException"/> class.
		/// </summary>
		/// <param name="message"> The <see cref="FileSystemException.Message"/> property message. </param>
		/// <param name="innerException"> The exception that is the cause of the current exception. If the <paramref name="innerException"/> parameter is not a null reference, the current exception is raised in a <c>catch</c> block that handles the inner exception. </param>
		public DuplicateEntryFileSystemException(string message, Exception innerException) : base(message, innerException) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="DuplicateEntryFileSystemException"/> class.
		/// </summary>
		/// <param name="info"> The object that holds the serialized object data. </param>
		/// <param name="context"> The contextual information about the source or destination. </param>
		protected DuplicateEntryFileSystemException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
