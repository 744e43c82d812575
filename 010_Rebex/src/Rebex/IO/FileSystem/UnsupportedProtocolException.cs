/*
 * Declares a serializable FileSystemException subtype whose constructors only pass their arguments
 * on to the base class.
 */
namespace Rebex.IO.FileSystem
{
    using System;
    using System.Runtime.Serialization;
    
    [Serializable]
    internal class UnsupportedProtocolException : FileSystemException
    {
        public UnsupportedProtocolException()
        {
        }
        
        public UnsupportedProtocolException(string message)
            : base(message)
        {
        }
        
        public UnsupportedProtocolException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
        
        /// <summary>
        /// The runtime serializer calls this constructor, together with [Serializable], to rebuild
        /// the exception from stored data.
        /// </summary>
        protected UnsupportedProtocolException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
