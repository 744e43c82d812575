/*
 * Exception subclass that adds no members; each constructor only passes its message and inner
 * exception to Exception.
 */
using System;

namespace MailInternals {
    class MailProcessingException : Exception {
        public MailProcessingException() {
        }
        public MailProcessingException(string message) : base(message) {
        }
        /// <summary>
        /// Keeps the causing exception as InnerException.
        /// </summary>
        public MailProcessingException(string message, Exception innerException) : base(message, innerException) {
        }
    }
}
