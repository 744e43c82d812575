/*
 * Defines an internal exception that wraps another exception, copying its message unless a message
 * is supplied.
 */
namespace Rebex {
    using System;
    
    internal class WrappedException : System.Exception {
        
        /// <summary>
        /// Reads the inner exception's Message, so passing null throws NullReferenceException.
        /// </summary>
        public WrappedException(System.Exception innerException) : 
                this(innerException.Message, innerException) {
        }
        
        public WrappedException(string message, System.Exception innerException) : 
                base(message, innerException) {
        }
    }
}
