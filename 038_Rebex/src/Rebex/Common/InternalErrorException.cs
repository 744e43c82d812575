/*
 * Wraps another exception as an internal error, keeping it as the inner exception and by default
 * copying its message.
 */
namespace Rebex.Common
{
    using System;

    internal class InternalErrorException : Exception
    {
        /// <summary>
        /// Reads innerException.Message first, so a null argument throws NullReferenceException.
        /// </summary>
        public InternalErrorException(Exception innerException)
            : this(innerException.Message, innerException)
        {
        }

        public InternalErrorException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
