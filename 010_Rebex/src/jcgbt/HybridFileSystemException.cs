/*
 * Declares a serializable exception type derived from FileSystemException that adds no members of
 * its own; each of its four constructors passes its arguments unchanged to the matching base
 * constructor.
 */
using System;
using System.Runtime.Serialization;
using Rebex.IO.FileSystem;

namespace jcgbt
{
    [Serializable]
    class HybridFileSystemException : FileSystemException
    {
        public HybridFileSystemException() : base() {}
        public HybridFileSystemException(string message) : base(message) {}
        public HybridFileSystemException(string message, Exception inner) : base(message, inner) {}
        protected HybridFileSystemException(SerializationInfo info, StreamingContext context) : base(info, context) {}
    }
}
