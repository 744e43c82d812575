using Rebex.IO.FileSystem;
using System;

namespace oqizh
{
    /// <summary>
    /// Represents errors that occur while communicating with alias path provider that provides alias path transformation.
    /// </summary>
    /// <remarks>
    /// Causes of specific exceptions are described in the exception's <see cref="Exception.Message"/> properties.
    /// </remarks>
    internal class AliasPathProviderException : FileSystemException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AliasPathProviderException"/> class.
        /// </summary>
        public AliasPathProviderException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AliasPathProviderException"/> class with the specified message explaining the cause of the exception.
        /// </summary>
        /// <param name="message">An error message explaining the cause of the exception.</param>
        public AliasPathProviderException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AliasPathProviderException"/> class with the specified message explaining the cause of the exception,
        /// and a reference to inner exception that is the cause of this exception raised by the underlying implementation.
        /// </summary>
        /// <param name="message">An error message explaining the cause of the exception.</param>
        /// <param name="innerException">The exception which resulted to this exception.</param>
        public AliasPathProviderException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
