namespace Rebex {
    using System;
    /// <summary>
    /// Wraps a lower-level error as InnerException; the one-argument constructor copies its
    /// message, so inner must be non-null.
    /// </summary>
    internal class WrappingException:Exception {
        /// <summary>
        /// Constructs exception.
        /// </summary>
        /// <param name="inner">Inner exception.</param>
        public WrappingException(Exception inner) : this(inner.Message, inner) {
        }

        /// <summary>
        /// Constructs exception.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="inner">Inner exception.</param>
        public WrappingException(string message, Exception inner) : base(message, inner) {
        }
    }
}
