/*
 * Wraps another exception as InnerException, reusing its message or taking a new one.
 */
using System;

namespace Rebex.Common
{
    class WrappedException : Exception
    {
        /// <summary>
        /// Copies the inner message, so a null argument throws NullReferenceException.
        /// </summary>
        public WrappedException(Exception innerException)
            : this(innerException.Message, innerException)
        {
        }

        public WrappedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
