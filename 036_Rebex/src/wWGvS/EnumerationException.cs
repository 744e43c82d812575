/*
 * Wraps another exception as an enumeration failure; the one-argument form reuses the inner
 * exception's message.
 */
using System;

namespace wWGvS
{
    internal class EnumerationException : Exception
    {
        public EnumerationException(Exception inner) : this(inner.Message, inner) { }

        public EnumerationException(string message, Exception inner) : base(message, inner) { }
    }
}
