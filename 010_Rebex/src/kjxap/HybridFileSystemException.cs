/*
 * Declares the hybrid file system's own exception type on top of Rebex's FileSystemException, with
 * the usual message, inner-exception and serialization constructors.
 */
using System;
using System.Runtime.Serialization;

namespace kjxap
{
    [Serializable]
    internal class HybridFileSystemException : Rebex.IO.FileSystem.FileSystemException
    {
        public HybridFileSystemException() { }
        public HybridFileSystemException(string message) : base(message) { }
        public HybridFileSystemException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Deserialization calls this constructor for a Serializable exception.
        /// </summary>
        protected HybridFileSystemException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
