namespace Rebex.Common {
    using System;


    /// <summary>
    /// Exception that wraps another exception.
    /// </summary>
    internal class WrappingException: Exception {
        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        /// <param name="inner">Inner exception</param>
        public WrappingException(Exception inner): this(inner.Message, inner) {
        }


        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="inner">Inner exception</param>
        public WrappingException(string message, Exception inner): base(message, inner) {
        }


    }
}
