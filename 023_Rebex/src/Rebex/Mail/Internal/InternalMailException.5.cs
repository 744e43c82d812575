/*
 * An exception type with no state of its own, passing an optional message and cause to
 * System.Exception.
 */
namespace Rebex.Mail.Internal {
    internal class InternalMailException : System.Exception {
        public InternalMailException() {
        }
        public InternalMailException(string message) : base(message) {
        }
        /// <summary>
        /// The wrapped exception stays reachable through InnerException.
        /// </summary>
        public InternalMailException(string message, System.Exception innerException) : base(message, innerException) {
        }
    }
}
