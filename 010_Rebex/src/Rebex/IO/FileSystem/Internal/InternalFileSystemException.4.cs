/*
 * Defines an internal, serializable exception type derived from FileSystemException; each
 * constructor only hands its arguments to the base class.
 */
using System;
using System.Runtime.Serialization;
using Rebex.IO.FileSystem;

namespace Rebex.IO.FileSystem.Internal
{
    [Serializable]
    internal class InternalFileSystemException : FileSystemException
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
        /// Used when an instance is deserialized; it passes the stored data to the base class so
        /// the exception can be rebuilt.
        /// </summary>
        protected InternalFileSystemException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
