/*
 * Defines a FileSystemException subtype that callers can catch on its own; the three constructors
 * pass any message and inner exception straight to the base.
 */
using System;
using Rebex.IO.FileSystem;

namespace ryebm
{
    internal class HybridFileSystemException : FileSystemException
    {
        public HybridFileSystemException()
        {
        }

        public HybridFileSystemException(string message)
            : base(message)
        {
        }

        public HybridFileSystemException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
