/*
 * Wraps another exception, keeping it as the inner exception and, by default, reusing its message.
 */
using System;

namespace Rebex.Common
{
    internal class WrappedException : Exception
    {
        /// <summary>
        /// A null inner throws NullReferenceException when its Message is read.
        /// </summary>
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
