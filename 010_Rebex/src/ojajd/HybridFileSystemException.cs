/*
 * Derives a FileSystemException subtype with the three usual constructors: empty, message, and
 * message with inner exception.
 */
using Rebex.IO.FileSystem;
using System;
namespace ojajd
{
    internal class HybridFileSystemException : FileSystemException
    {
        public HybridFileSystemException() {}
        public HybridFileSystemException(string message) : base(message) {}
        public HybridFileSystemException(string message, Exception inner) : base(message, inner) {}
    }
}
