using System;
using Rebex;
using Rebex.IO.FileSystem;

namespace kjkwg
{
    /// <summary>
    ///     The exception that is thrown when File System operation fails because
    ///     a loop is found in the storage path.
    /// </summary>
    internal class CircularLinkException : FileSystemException
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="CircularLinkException"/> class.
        /// </summary>
        public CircularLinkException()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="CircularLinkException"/> class with
        ///     a specified error message.
        /// </summary>
        /// <param name="message">Plain text error message.</param>
        public CircularLinkException(string message)
            : base(message)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="CircularLinkException"/> class with
        ///     a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">Plain text error message.</param>
        /// <param name="innerException">Specifies the exception that caused the current exception.</param>
        public CircularLinkException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
