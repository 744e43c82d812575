/*
 * Wraps an exception as the inner one, reusing its message unless another is given.
 */
using System;

namespace jsovu
{
    class WrappedException : Exception
    {
        /// <summary>
        /// A null argument fails here, since its Message is read first.
        /// </summary>
        public WrappedException(Exception x)
            : this(x.Message, x)
        {
        }

        public WrappedException(string message, Exception x)
            : base(message, x)
        {
        }
    }
}
