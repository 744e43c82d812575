/*
 * Defines a serializable exception derived from the Rebex FileSystemException; all four
 * constructors hand their arguments straight to the base.
 */
using Rebex.IO.FileSystem;
using System;
using System.Runtime.Serialization;

namespace hpeju
{
    [Serializable]
    internal class HybridFileSystemException : FileSystemException
    {
        public HybridFileSystemException()
        {
        }

        public HybridFileSystemException(string message)
            : base(message)
        {
        }

        public HybridFileSystemException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Deserialization constructor; it restores state only through the base, because this type
        /// adds no fields of its own.
        /// </summary>
        protected HybridFileSystemException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
