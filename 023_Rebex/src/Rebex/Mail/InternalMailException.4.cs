/*
 * Declares a non-public exception type whose constructors only forward an optional message and
 * inner exception to System.Exception.
 */
namespace Rebex.Mail {
    class InternalMailException : System.Exception {
        public InternalMailException() {
        }
        public InternalMailException(string message) : base(message) {
        }
        /// <summary>
        /// The causing exception becomes InnerException, keeping the underlying failure visible.
        /// </summary>
        public InternalMailException(string message, System.Exception innerException) : base(message, innerException) {
        }
    }
}
