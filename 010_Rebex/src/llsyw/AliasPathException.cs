using System;
using Rebex.IO.FileSystem;

namespace llsyw
{
    /// <summary>
    /// Exception thrown when an operation on an aliased file system path cannot proceed.
    /// </summary>
    internal class AliasPathException : FileSystemException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AliasPathException"/> class with a default message.
        /// </summary>
        public AliasPathException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AliasPathException"/> class with a specified error message.
        /// </summary>
        public AliasPathException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AliasPathException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">
        /// The error message that explains the reason for the exception.</param>
        /// <param name="innerException">
        /// The exception that is the cause of the current exception.</param>
        public AliasPathException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
