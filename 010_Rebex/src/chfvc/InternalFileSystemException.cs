using System;

namespace chfvc
{
    using Rebex.IO.FileSystem;

    /// <summary>
    /// Exception thrown to indicate a file system failure.
    /// </summary>
    internal class InternalFileSystemException : FileSystemException
    {
        /// <summary>
        /// Creates an instance of the InternalFileSystemException class.
        /// </summary>
        public InternalFileSystemException()
        {
        }

        /// <summary>
        /// Creates an instance of the InternalFileSystemException class.
        /// </summary>
        public InternalFileSystemException(string message) : base(message)
        {
        }

        /// <summary>
        /// Creates an instance of the InternalFileSystemException class.
        /// </summary>
        public InternalFileSystemException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
