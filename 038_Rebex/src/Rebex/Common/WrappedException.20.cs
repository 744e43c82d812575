/*
 * Wraps another exception as its inner exception, reusing that exception's message unless another
 * is given.
 */
using System;

namespace Rebex.Common
{
    class WrappedException : Exception
    {
        /// <summary>
        /// Dereferences ex for its message, so a null argument throws NullReferenceException.
        /// </summary>
        public WrappedException(Exception ex)
            : this(ex.Message, ex)
        {
        }

        public WrappedException(string message, Exception ex)
            : base(message, ex)
        {
        }
    }
}
