/*
 * Declares an internal exception type for mail code, with an optional message and inner exception.
 */
namespace Rebex.Mail.Internal {
    internal class MailInternalException : System.Exception {
        public MailInternalException() { }
        public MailInternalException(string message) : base(message) { }
        /// <summary>
        /// Keeps the causing exception as InnerException when wrapping a lower-level failure.
        /// </summary>
        public MailInternalException(string message, System.Exception innerException) : base(message, innerException) { }
    }

}
