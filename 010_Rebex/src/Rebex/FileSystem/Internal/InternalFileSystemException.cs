using System;
using Rebex.IO.FileSystem;

namespace Rebex.FileSystem.Internal {
    /// <summary>
    /// Represents error state of <see cref="IFileSystem"/>.
    /// </summary>
    internal class InternalFileSystemException : FileSystemException {
        /// <summary>
        /// Initializes a new instance of the <see cref="InternalFileSystemException"/> class.
        /// </summary>
        public InternalFileSystemException() {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InternalFileSystemException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">The error description.</param>
        public InternalFileSystemException(string message)
            : base(message) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InternalFileSystemException"/> class with a specified error message and a reference to the inner exception.
        /// </summary>
        /// <param name="message">The error description.</param>
        /// <param name="exception">Exception causing this one.</param>
        public InternalFileSystemException(string message, Exception exception)
            : base(message, exception) {
        }
    }
}
