/*
 * Wraps an exception as the inner exception, copying its message unless another is given.
 */
using System;

namespace Rebex.Common.Internal
{
    class WrappedException : Exception
    {
        #region public

        /// <summary>
        /// A null argument throws here, because its Message is read first.
        /// </summary>
        public WrappedException(Exception iex) : this(iex.Message, iex) { }

        public WrappedException(string message, Exception iex) : base(message, iex) { }

        #endregion
    }
}
