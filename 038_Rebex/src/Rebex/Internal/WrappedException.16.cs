/*
 * Wraps an existing exception, reusing its message unless given one, and keeps it as the inner
 * exception.
 */
using System;
namespace Rebex.Internal {
    internal class WrappedException : Exception {
        /// <summary>
        /// Reads innerException.Message, so a null argument throws NullReferenceException.
        /// </summary>
        public WrappedException(Exception innerException) : this(innerException.Message, innerException) {
        }

        public WrappedException(string message, Exception innerException) : base(message, innerException) {
        }
    }
}
