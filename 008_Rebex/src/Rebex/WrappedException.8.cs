using System;

namespace Rebex
{
    /// <summary>
    /// Provides exception type for applications using Rebex Networking components.
    /// </summary>
    internal class WrappedException : Exception
    {
        /// <summary>
        /// Creates new exception.
        /// </summary>
        /// <param name="ex">Inner exception.</param>
        public WrappedException(Exception ex) : this(ex.Message, ex) { }

        /// <summary>
        /// Creates new exception with message.
        /// </summary>
        /// <param name="message">Message describing the exception.</param>
        /// <param name="ex">Inner exception.</param>
        public WrappedException(string message, Exception ex) : base(message, ex) { }
    }
}
