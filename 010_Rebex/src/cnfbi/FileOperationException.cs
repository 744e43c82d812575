using FileSystemException = Rebex.IO.FileSystem.FileSystemException;
namespace cnfbi
{
    /// <summary>
    /// The exception that is thrown when a file system operation fails.
    /// </summary>
    public class FileOperationException : FileSystemException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileOperationException" /> class.
        /// </summary>
        public FileOperationException() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FileOperationException" /> class with a specified error message.
        /// </summary>
        public FileOperationException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FileOperationException" /> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        public FileOperationException(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
}
