/*
 * Defines an internal exception derived from FileSystemException that adds no members of its own
 * and passes its message, inner exception or serialization data straight to the base constructors.
 */
using System;
using System.Runtime.Serialization;

namespace Rebex.IO.FileSystem.Internal
{
    [Serializable]
    internal class InternalFileSystemException : Rebex.IO.FileSystem.FileSystemException
    {
        public InternalFileSystemException()
        {
        }

        public InternalFileSystemException(string message) : base(message)
        {
        }

        public InternalFileSystemException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// The serialization constructor called on deserialization; it forwards info and context to
        /// the base.
        /// </summary>
        protected InternalFileSystemException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
