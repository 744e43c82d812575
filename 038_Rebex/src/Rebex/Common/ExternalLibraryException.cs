using System;

namespace Rebex.Common
{
    /// <summary>
    /// Exception class for exceptions leaked from 3rd party libraries.
    /// </summary>
    internal class ExternalLibraryException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExternalLibraryException"/>
        /// class with a reference to the inner exception that is
        /// the cause of this exception.
        /// </summary>
        /// <param name="innerException">
        /// The exception that is the cause of the current
        /// exception.
        /// </param>
        public ExternalLibraryException(Exception innerException)
            : this(innerException.Message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExternalLibraryException"/>
        /// class with a specified error message and a reference to the inner
        /// exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">
        /// The message that describes the error.
        /// </param>
        /// <param name="innerException">
        /// The exception that is the cause of the current exception.
        /// </param>
        public ExternalLibraryException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
