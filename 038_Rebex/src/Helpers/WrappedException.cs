/*
 * Wraps another exception in a new one, keeping the original as InnerException.
 */
using System;

namespace Helpers
{
    class WrappedException : Exception
    {
        /// <summary>
        /// Reuses the wrapped exception's message; a null ex throws NullReferenceException here.
        /// </summary>
        public WrappedException(Exception ex) :
            this(ex.Message, ex)
        {
        }

        public WrappedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

    }
}
