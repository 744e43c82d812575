using System;
using Rebex.IO.FileSystem;

namespace pghaz
{
    /// <summary>
    /// Represents an exception caused by a file system problem.
    /// </summary>
	internal class HybridFileSystemException : FileSystemException
	{
        /// <summary>
        /// Initializes a new instance of the <see cref="HybridFileSystemException" /> class.
        /// </summary>
		public HybridFileSystemException() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="HybridFileSystemException" /> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
		public HybridFileSystemException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="HybridFileSystemException" /> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
		public HybridFileSystemException(string message, Exception innerException) : base(message, innerException) { }
	}
}
