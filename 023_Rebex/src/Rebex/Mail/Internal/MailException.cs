/*
 * Defines a serializable internal exception that is built from a message, a message with an inner
 * cause, or a format string with arguments.
 */
using Rebex;
namespace Rebex.Mail.Internal {
    [global::System.Serializable]
    internal class MailException : global::System.Exception {
        public MailException(string message) : base(message) { }
        public MailException(string message, global::System.Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// The format and arguments go through rzlva.brvaq, and the resulting string becomes the
        /// message through the one-argument constructor.
        /// </summary>
        internal MailException(string messageFormat, params object[] args) : this((global::Rebex.rzlva.brvaq(messageFormat, args))) { }
    }
}
