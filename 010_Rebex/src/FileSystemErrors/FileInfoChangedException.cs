using Rebex.IO.FileSystem;
namespace FileSystemErrors
{
    /// <summary>
    /// Signals that refreshing file details failed because the file changed. The parameterless
    /// constructor passes nothing to the base, so the base's default message applies. Pass the
    /// original failure as innerException to keep it with this error.
    /// </summary>
    public class FileInfoChangedException : FileSystemException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileInfoChangedException"/> class.
        /// </summary>
        public FileInfoChangedException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FileInfoChangedException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public FileInfoChangedException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FileInfoChangedException"/> class with a specified error message and
        /// a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public FileInfoChangedException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
