/*
 * Defines an exception type usable only inside its own assembly, carrying a message and optionally
 * the inner exception that caused it.
 */
using System;

namespace hkcvd
{
    internal class InternalException : Exception
    {
        /// <summary>Constructor.</summary>
        public InternalException(String message)
            : base(message)
        {
        }

        /// <summary>Constructor.</summary>
        public InternalException(String message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
