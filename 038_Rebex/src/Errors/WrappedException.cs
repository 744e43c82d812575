/*
 * Wraps another exception as the inner exception of a new one, copying its message by default.
 */
using System;

namespace Errors
{
    class WrappedException : Exception
    {
        /// <summary>
        /// Reads ex.Message before chaining, so passing null throws NullReferenceException here.
        /// </summary>
        public WrappedException(Exception ex)
            : this(ex.Message, ex)
        {

        }

        public WrappedException(string message, Exception innerEx)
            : base(message, innerEx)
        {
        }
    }
}
