/*
 * An internal FileSystemException subtype whose three constructors pass an optional message and
 * inner exception straight to the base class.
 */
using System;
using Rebex.IO.FileSystem;

namespace ockpw
{
    internal class InternalFileSystemException : FileSystemException
    {
        public InternalFileSystemException()
        {
        }

        public InternalFileSystemException(string message) : base(message)
        {
        }

        public InternalFileSystemException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
