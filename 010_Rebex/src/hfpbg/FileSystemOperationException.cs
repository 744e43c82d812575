/*
 * Defines an exception type derived from Rebex's FileSystemException, with the three usual
 * constructors, each of which passes its arguments unchanged to the matching base constructor.
 */
using System;

using Rebex.IO.FileSystem;

#nullable enable

namespace hfpbg
{
    internal class FileSystemOperationException : FileSystemException
    {
        public FileSystemOperationException()
            : base()
        {
        }

        public FileSystemOperationException(string message)
            : base(message)
        {
        }

        public FileSystemOperationException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
