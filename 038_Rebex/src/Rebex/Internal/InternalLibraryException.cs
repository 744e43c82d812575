/*
 * Exception type for failures within the library; each constructor only forwards its message,
 * inner exception or serialized data to System.Exception.
 */
using System;

namespace Rebex.Internal
{
    class InternalLibraryException : System.Exception
    {
        public InternalLibraryException()
        {
        }

        public InternalLibraryException(string message)
            : base(message)
        {
        }

        public InternalLibraryException(string message, System.Exception e)
            : base(message, e)
        {
        }

        /// <summary>
        /// Rebuilds an instance from serialized data; the class adds no fields of its own to
        /// restore.
        /// </summary>
        protected InternalLibraryException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
