/*
 * Declares a FileSystemException subclass that adds no members of its own.
 */
namespace FileSystem
{
    public class FileSystemOperationException : FileSystemException
    {
        public FileSystemOperationException()
        {
        }
        public FileSystemOperationException(string message) : base(message)
        {
        }
        /// <summary>
        /// Forwards the causing exception so it stays reachable as InnerException.
        /// </summary>
        public FileSystemOperationException(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
}
