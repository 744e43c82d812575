/*
 * Wraps another exception and keeps it as the inner exception.
 */
using System;

namespace Rebex
{
    internal class WrappedException : System.Exception
    {
        /// <summary>
        /// Reuses the inner exception's message, so a null argument throws NullReferenceException
        /// here.
        /// </summary>
        public WrappedException(Exception innerException) : this(innerException.Message, innerException) {}

        public WrappedException(String message, Exception innerException) : base(message, innerException) {}
    }
}
