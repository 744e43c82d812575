/*
 * Wraps an existing exception as the inner exception, keeping either its message or a new one.
 */
using System;

namespace Rebex.Common
{
    internal class WrappedException : System.Exception
    {
        /// <summary>
        /// Reads inner.Message before the base constructor runs, so a null inner throws
        /// NullReferenceException.
        /// </summary>
        public WrappedException(
            System.Exception inner)
            : this(inner.Message, inner)
        {

        }
        public WrappedException(
            string message,
            System.Exception inner)
            : base(message, inner)
        {
        }
    }
}
