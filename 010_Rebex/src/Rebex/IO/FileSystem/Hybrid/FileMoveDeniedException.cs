namespace Rebex.IO.FileSystem.Hybrid
{
    using System;

    /// <summary>
    /// Derives from FileSystemException, so any handler catching that base type also catches this
    /// one. The constructors add nothing of their own; message and inner exception go straight to
    /// the base.
    /// </summary>
    internal class FileMoveDeniedException : Rebex.IO.FileSystem.FileSystemException
    {
        /// <summary>
        /// Initializes a new <b>FileMoveDeniedException</b> instance.
        /// </summary>
        public FileMoveDeniedException()
        {
        }

        /// <summary>
        /// Initializes a new <b>FileMoveDeniedException</b> instance with specified message.
        /// </summary>
        /// <param name="message">Message describing the error.</param>
        public FileMoveDeniedException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new <b>FileMoveDeniedException</b> instance with specified message and inner exception.
        /// </summary>
        /// <param name="message">Message describing the error.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public FileMoveDeniedException(string message, Exception innerException) : base(message, innerException)
        {
        }

    }
}
