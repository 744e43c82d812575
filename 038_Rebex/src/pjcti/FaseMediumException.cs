/*
 * Wraps an existing exception in an internal type, keeping the original as the inner exception.
 */
using System;

namespace pjcti
{
    internal class FaseMediumException : Exception
    {
        /// <summary>
        /// Reuses the wrapped exception's message, so a null argument throws when Message is read.
        /// </summary>
        public FaseMediumException(Exception e) :
            this(e.Message, e)
        {}
        public FaseMediumException(string message, Exception innerException) :
            base(message, innerException)
        {}
    }
}
