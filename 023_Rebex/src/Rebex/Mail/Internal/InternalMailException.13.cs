/*
 * An internal exception type whose three constructors pass their arguments unchanged to the
 * matching System.Exception constructors.
 */
namespace Rebex.Mail.Internal {
    using System;
    
    internal class InternalMailException : Exception {
        public InternalMailException() : 
                base() {
        }
        
        public InternalMailException(string message) : 
                base(message) {
        }
        
        /// <summary>
        /// The causing exception becomes InnerException, so its details stay reachable when
        /// rethrown as this type.
        /// </summary>
        public InternalMailException(string message, Exception innerException) : 
                base(message, innerException) {
        }
    }
}
