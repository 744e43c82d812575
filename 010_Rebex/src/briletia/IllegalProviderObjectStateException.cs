using FileSystemException = Rebex.IO.FileSystem.FileSystemException;
using System;

namespace briletia
{
    /// <summary>
    /// Signals that a provider object is in a state where the requested operation cannot be done.
    /// </summary>
    public class IllegalProviderObjectStateException : FileSystemException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IllegalProviderObjectStateException"/> class.
        /// </summary>
        public IllegalProviderObjectStateException() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="IllegalProviderObjectStateException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public IllegalProviderObjectStateException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="IllegalProviderObjectStateException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The inner exception.</param>
        public IllegalProviderObjectStateException(string message, Exception innerException) : base(message, innerException) { }
    }
}
