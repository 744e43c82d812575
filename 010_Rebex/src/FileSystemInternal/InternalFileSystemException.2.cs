/*
 * Serializable exception derived from FileSystemException, offering the usual constructors for no
 * message, a message, or a message with an inner exception.
 */
using System;
using Rebex.IO.FileSystem;

namespace FileSystemInternal
{

    [Serializable]
    class InternalFileSystemException : FileSystemException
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

        /// <summary>
        /// Used during deserialization; it hands the stored data to the base class to rebuild the
        /// exception.
        /// </summary>
        protected InternalFileSystemException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
