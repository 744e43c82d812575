/*
 * Defines an internal exception deriving from Rebex FileSystemException, with three constructors
 * that pass an optional message and inner exception to the base.
 */
using System;

namespace elsario
{
    internal class InternalFileSystemException : Rebex.IO.FileSystem.FileSystemException
    {
        public InternalFileSystemException()
        {
        }

        public InternalFileSystemException(string message)
            : base(message)
        {
        }

        public InternalFileSystemException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
