/*
 * Internal exception type carrying a message, optionally wrapping the exception that caused it.
 */
using System;

namespace Rebex.Internal
{
    internal class SplittingException : Exception
    {
        public SplittingException(string message) : base(message)
        {
        }

        /// <summary>
        /// Passes the cause to Exception, exposing it as InnerException.
        /// </summary>
        public SplittingException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
