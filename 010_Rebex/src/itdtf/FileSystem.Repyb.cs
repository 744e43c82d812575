/*
 * An internal FileSystemException subtype whose three constructors forward nothing, a message, or
 * a message with an inner exception unchanged to the base class.
 */
using System;
using Rebex.IO.FileSystem;

namespace itdtf
{
    internal class FileSystemOperationException : FileSystemException
    {
        public FileSystemOperationException () : base ()
        {
        }

        public FileSystemOperationException (string message) : base (message)
        {
        }

        public FileSystemOperationException (string message, Exception innerException) : base (message, innerException)
        {
        }
    }
}
