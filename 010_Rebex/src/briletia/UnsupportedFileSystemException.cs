using FileSystemException = Rebex.IO.FileSystem.FileSystemException;
using System;

namespace briletia
{
    /// <summary>
    /// Reports that the requested file system type is not supported. It shares its base type with
    /// the other provider errors.
    /// </summary>
    public class UnsupportedFileSystemException : FileSystemException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UnsupportedFileSystemException"/> class.
        /// </summary>
        public UnsupportedFileSystemException() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="UnsupportedFileSystemException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public UnsupportedFileSystemException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="UnsupportedFileSystemException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The inner exception.</param>
        public UnsupportedFileSystemException(string message, Exception innerException) : base(message, innerException) { }

      
    }
}
