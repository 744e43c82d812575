/*
 * A serializable exception whose message is given directly, with an inner exception, or built from
 * a format string and arguments.
 */
using System;

namespace ppcvu {
    [Serializable]
    class MailException : Exception {
        public MailException(String message) : base(message) { }
        public MailException(String message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// The message is whatever ngjcl.odlfr returns for the format and arguments; a string plus
        /// one Exception binds to the constructor above instead.
        /// </summary>
        internal MailException(String messageFormat, params Object[] args) : base(ngjcl.odlfr(messageFormat, args)) { }
    }
}
