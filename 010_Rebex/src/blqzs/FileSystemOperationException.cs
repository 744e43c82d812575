/*
 * Internal exception type with no members of its own; each constructor passes its message and
 * inner exception straight to the base class.
 */
using System;

namespace blqzs
{
    internal class FileSystemOperationException : yefgf
    {
        public FileSystemOperationException()
        {
        }

        public FileSystemOperationException(string message) : base(message)
        {
        }

        public FileSystemOperationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
