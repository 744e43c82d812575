using Rebex.IO.FileSystem;
namespace FileSystemErrors
{
    /// <summary>
    /// Signals a path whose folder does not exist. Because it is a FileSystemException, a catch for
    /// this class must come before any catch for the base type. C# rejects the reverse order as
    /// unreachable.
    /// </summary>
    public class MissingDirectoryException : FileSystemException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MissingDirectoryException"/> class.
        /// </summary>
        public MissingDirectoryException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MissingDirectoryException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public MissingDirectoryException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MissingDirectoryException"/> class with a specified error message and
        /// a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public MissingDirectoryException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
