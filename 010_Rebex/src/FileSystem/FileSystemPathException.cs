/*
 * Declares another FileSystemException subclass; each of its three constructors just forwards its
 * arguments to the matching base constructor.
 */
namespace FileSystem
{
    public class FileSystemPathException : FileSystemException
    {
        public FileSystemPathException()
        {
        }
        public FileSystemPathException(string message) : base(message)
        {
        }
        public FileSystemPathException(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
}
