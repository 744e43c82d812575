namespace Rebex.Common {
    /// <summary>
    /// Base exception caused by other exception
    /// </summary>
    internal class WrappedException : System.Exception {
        /// <summary>
        /// Initializes new instance of the <see cref="WrappedException"/> class.
        /// </summary>
        /// <param name="innerException">Inner exception</param>
        public WrappedException(System.Exception innerException) : this(innerException.Message, innerException) {
        }
        /// <summary>
        /// Initializes new instance of the <see cref="WrappedException"/> class.
        /// </summary>
        /// <param name="message">Error message</param>
        /// <param name="innerException">Inner exception</param>
        public WrappedException(string message, System.Exception innerException) : base(message, innerException) {
        }
    }
}
