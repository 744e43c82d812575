/*
 * Wraps another exception as its inner exception, taking the inner message unless another is
 * given.
 */
using System;
namespace Exceptions
{
    internal class WrappedException : System.Exception
    {
        /// <summary>
        /// A null inner throws NullReferenceException here, because its Message is read before the
        /// other constructor runs.
        /// </summary>
        public WrappedException(System.Exception inner) : this(inner.Message, inner)
        {
        }

        public WrappedException(string message, System.Exception inner) : base(message, inner)
        {
        }
    }
}
