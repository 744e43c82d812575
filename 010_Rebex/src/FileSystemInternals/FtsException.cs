/*
 * Defines an exception deriving from FileSystemException, whose three constructors pass their
 * arguments unchanged to the base class.
 */
using Rebex.IO.FileSystem;

namespace FileSystemInternals
{
    class FtsException : FileSystemException
    {
        public FtsException() : base()
        {
        }

        public FtsException(string message) : base(message)
        {
        }

        public FtsException(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
}
