/*
 * Wraps another exception, reusing its message and keeping the original reachable as the inner
 * exception.
 */
using System;

namespace Rebex
{
    internal class ErrorException : Exception
    {
        /// <summary>
        /// A null inner throws NullReferenceException here, because its Message is read before the
        /// base constructor runs.
        /// </summary>
        public ErrorException(Exception inner)
                : this(inner.Message, inner)
        {
        }
        public ErrorException(string message, Exception inner)
                : base(message, inner)
        {
        }
    }
}
