/*
 * Internal exception type that carries a message and an optional cause.
 */
using System;

namespace CommonErrors
{
    internal class InternalErrorException : Exception
    {
        public InternalErrorException(string text) : base(text)
        {
        }

        /// <summary>
        /// The cause stays reachable through InnerException.
        /// </summary>
        public InternalErrorException(string text, Exception inner) : base(text, inner)
        {
        }
    }
}
