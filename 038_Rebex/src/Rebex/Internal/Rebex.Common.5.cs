using System;
namespace Rebex.Internal
{
    /// <summary>
    /// Exception that wraps an inner exception.
    /// </summary>
    internal class WrappedException : Exception
    {
        /// <summary>
        /// Takes the message from the <paramref name="inner"/> exception.
        /// </summary>
        public WrappedException(Exception inner) : this(inner.Message, inner)
        { }
        /// <summary>
        /// Uses the supplied message instead of the inner one; inner remains available as
        /// InnerException.
        /// </summary>
        public WrappedException(string message, Exception inner) : base(message, inner)
        { }
    }
}
