using Rebex.IO.FileSystem;
namespace FileSystemErrors
{
    /// <summary>
    /// Signals an invalid drive letter. It derives from FileSystemException, so a catch for that
    /// base type also catches it. Every constructor hands its arguments unchanged to the base and
    /// adds no state of its own.
    /// </summary>
    public class InvalidDriveException : FileSystemException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidDriveException"/> class.
        /// </summary>
        public InvalidDriveException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidDriveException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public InvalidDriveException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidDriveException"/> class with a specified error message and
        /// a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public InvalidDriveException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
