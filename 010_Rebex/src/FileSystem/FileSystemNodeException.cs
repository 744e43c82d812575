/*
 * Declares an exception subclassing FileSystemException; its constructors only forward an optional
 * message and inner exception to the base class.
 */
using Rebex.IO.FileSystem;
namespace FileSystem
{
    public class FileSystemNodeException : FileSystemException
    {
        public FileSystemNodeException()
        {
        }
        public FileSystemNodeException(string message) : base(message)
        {
        }
        public FileSystemNodeException(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
}
