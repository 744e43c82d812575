/*
 * Wraps another exception as its inner exception, reusing that exception's message unless a
 * separate message is given.
 */
namespace Rebex.Common
{
    using System;

    internal class WrappedException : Exception
    {
        /// <summary>
        /// Reads innerException.Message before chaining, so a null argument throws
        /// NullReferenceException here.
        /// </summary>
        public WrappedException(Exception innerException) : this(innerException.Message, innerException)
        {
        }

        public WrappedException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
