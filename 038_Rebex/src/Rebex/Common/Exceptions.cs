/*
 * Declares two internal exception types that add no fields or behavior, only passing a message and
 * optional inner exception to System.Exception.
 */
namespace Rebex.Common {
    internal class InternalException : System.Exception {
        public InternalException(string message) : base(message) {}
        /// <summary>
        /// Passing the cause on keeps it reachable as InnerException with its own stack trace.
        /// </summary>
        public InternalException(string message, System.Exception innerException) : base(message, innerException) {}
    }
    internal class InternalFailureException : System.Exception {
        public InternalFailureException(string message) : base(message) {}
        public InternalFailureException(string message, System.Exception innerException) : base(message, innerException) {}
    }
}
