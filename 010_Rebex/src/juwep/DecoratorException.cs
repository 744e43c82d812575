using System;
using Rebex.IO.FileSystem;

namespace juwep
{
    /// <summary>
    /// Raised when decorator layers are misconfigured. It derives from FileSystemException, so
    /// handlers for that type also catch it. All three constructors pass their arguments straight
    /// to the base.
    /// </summary>
    internal class DecoratorException : FileSystemException
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public DecoratorException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="message">A text message describing the exception.</param>
        public DecoratorException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="message">A text message describing the exception.</param>
        /// <param name="innerException">The exception that caused this exception, or null.</param>
        public DecoratorException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
