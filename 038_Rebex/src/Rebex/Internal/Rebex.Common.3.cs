/*
 * Defines an internal exception type whose constructors forward to the matching System.Exception
 * constructors.
 */
namespace Rebex.Internal {
    internal class InternalException : global::System.Exception {
        public InternalException() {
        }
        public InternalException(global::System.String message) : base(message) {
        }
        /// <summary>
        /// Keeps innerException so callers can still reach the failure that this exception wraps.
        /// </summary>
        public InternalException(global::System.String message, global::System.Exception innerException) : base(message, innerException) {
        }
    }
}
