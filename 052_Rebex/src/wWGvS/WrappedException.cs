/*
 * Exception that carries another as its inner exception, reusing its message unless one is given.
 */
using System;

namespace wWGvS
{
    internal class WrappedException : Exception
    {
        public WrappedException(Exception inner)
            : this(inner.Message, inner)
        {
        }

        public WrappedException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
