/*
 * Serializable exception type deriving from FileSystemException, offering the usual constructor
 * set plus the protected serialization constructor used during deserialization.
 */
using System;
using System.Runtime.Serialization;

namespace Rebex.IO.FileSystem.Internal
{
    [Serializable]
    class DetachedNodeException : FileSystemException
    {
        public DetachedNodeException() { }

        public DetachedNodeException(string message) : base(message) { }

        public DetachedNodeException(string message, Exception inner) : base(message, inner) { }

        protected DetachedNodeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
