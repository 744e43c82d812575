/*
 * Wraps another exception in this type, reusing its message unless a separate one is given.
 */
namespace Rebex.Common {
    internal class WrappedException : System.Exception {
        /// <summary>
        /// Copies the inner exception's message, then chains to the two-argument constructor.
        /// </summary>
        public WrappedException(System.Exception innerException) : this(innerException.Message, innerException) {
        }
        public WrappedException(string message, System.Exception innerException) : base(message, innerException) {
        }
    }
}
