using FileSystemException = Rebex.IO.FileSystem.FileSystemException;
namespace cnfbi
{
    /// <summary>
    /// The exception that is thrown when a file system operation fails.
    /// </summary>
    public class FileSystemStateException : FileSystemException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileSystemStateException" /> class.
        /// </summary>
        public FileSystemStateException() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FileSystemStateException" /> class with a specified error message.
        /// </summary>
        public FileSystemStateException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FileSystemStateException" /> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        public FileSystemStateException(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
}
