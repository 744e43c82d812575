/*
 * Wraps another exception as this one's inner exception, by default reusing its message.
 */
namespace Rebex.Common.Diagnostics
{
    using System;

    internal class ExceptionWrapper : Exception
    {
        /// <summary>
        /// The argument must not be null, because its Message is read before chaining.
        /// </summary>
        public ExceptionWrapper(Exception exception) 
            : this(exception.Message, exception)
        {
        }

        public ExceptionWrapper(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
