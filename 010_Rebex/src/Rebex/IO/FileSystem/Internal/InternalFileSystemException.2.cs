/*
 * Declares a serializable exception type that derives from FileSystemException and adds nothing of
 * its own, passing each constructor's arguments straight to the base class.
 */
using System;
using System.Runtime.Serialization;
using Rebex.IO.FileSystem;

namespace Rebex.IO.FileSystem.Internal
{
    [Serializable]
    class InternalFileSystemException : Rebex.IO.FileSystem.FileSystemException
    {
        public InternalFileSystemException() { }
        public InternalFileSystemException(string message) : base(message) { }
        public InternalFileSystemException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Rebuilds the exception from serialized data when it is deserialized, alongside the
        /// Serializable attribute.
        /// </summary>
        protected InternalFileSystemException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
