using System;

namespace Acme.IO.Compression
{
    /// <summary>
    /// Class ZipArchiveOpenException.
    /// Implements the <see cref="System.Exception" />
    /// </summary>
    /// <seealso cref="System.Exception" />
    class ZipArchiveOpenException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ZipArchiveOpenException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public ZipArchiveOpenException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ZipArchiveOpenException"/> class.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception, or a null reference (Nothing in Visual Basic) if no inner exception is specified.</param>
        public ZipArchiveOpenException(string message, Exception innerException) : base(message, innerException) { }
    }
}
