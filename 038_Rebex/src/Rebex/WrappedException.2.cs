using System;

namespace Rebex
{
    /// <summary>
    /// An exception that wraps another exception.
    /// </summary>
    internal class WrappedException : Exception
    {
        /// <summary>
        /// Creates new instance of the exception, based on the specified inner exception.
        /// </summary>
        /// <param name="innerException">Inner exception.</param>
        public WrappedException(Exception innerException)
            : this(innerException.Message, innerException)
        {
        }

        /// <summary>
        /// Creates new instance of the exception with the specified error message and inner exception.
        /// </summary>
        /// <param name="message">Error message.</param>
        /// <param name="innerException">Inner exception.</param>
        public WrappedException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
