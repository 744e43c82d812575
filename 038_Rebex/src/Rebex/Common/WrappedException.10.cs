/*
 * Wraps another exception, copying its message and keeping it as the inner exception.
 */
using System;

namespace Rebex.Common
{
    class WrappedException : Exception
    {
        /// <summary>
        /// A null p_Inner throws NullReferenceException here, because its Message is read first.
        /// </summary>
        public WrappedException(Exception p_Inner) : this(p_Inner.Message, p_Inner)
        {
        }

        public WrappedException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
