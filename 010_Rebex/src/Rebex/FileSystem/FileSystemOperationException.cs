/*
 * Defines an internal exception with no state of its own; each constructor passes its arguments
 * unchanged to FileSystemException.
 */
using Rebex.IO.FileSystem;
namespace Rebex.FileSystem
{
    internal class FileSystemOperationException : FileSystemException
    {
        public FileSystemOperationException()
        {
        }

        public FileSystemOperationException(string message) : base(message)
        {
        }

        /// <summary>
        /// Keeps the causing exception as the base exception's inner exception.
        /// </summary>
        public FileSystemOperationException(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
}
