/*
 * Exception type that wraps another exception, optionally replacing its message.
 */
#pragma warning disable CA1829

using System;

#pragma warning disable CA1812

namespace Rebex
{
    class InternalException : Exception
    {
        /// <summary>
        /// Reuses the wrapped exception's message; passing null throws NullReferenceException when
        /// ex.Message is read.
        /// </summary>
        public InternalException(Exception ex)
            : this(ex.Message, ex)
        {
        }

        public InternalException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
