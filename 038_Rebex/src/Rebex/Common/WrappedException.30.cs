/*
 * Exception type that wraps another exception, reusing its message unless given one.
 */
using System;

namespace Rebex.Common
{
    internal class WrappedException : Exception
    {
        /// <summary>
        /// Reads inner.Message, so inner must not be null here.
        /// </summary>
        public WrappedException(Exception inner): this(inner.Message, inner)
        {
        }

        public WrappedException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
