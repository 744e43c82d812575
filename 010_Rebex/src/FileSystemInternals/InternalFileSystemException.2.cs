/*
 * Defines an internal FileSystemException subtype whose constructors pass any message and inner
 * exception to the base unchanged.
 */
using Rebex.IO.FileSystem;

namespace FileSystemInternals
{
    internal class InternalFileSystemException : FileSystemException
    {
        public InternalFileSystemException() {}
        public InternalFileSystemException(string? message) : base(message) {}
        public InternalFileSystemException(string? message, System.Exception? innerException) : base(message, innerException) {}
    }
}
