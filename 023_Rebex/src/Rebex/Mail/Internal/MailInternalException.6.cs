using System;

namespace Rebex.Mail.Internal
{
    /// <summary>
    /// Adds no members of its own; message and inner exception pass unchanged to Exception, so
    /// handlers see only the base fields.
    /// </summary>
    internal class MailInternalException : Exception
    {
        /// <summary>
        /// Initialize a new instance of the class.
        /// </summary>
        public MailInternalException()
        {
        }

        /// <summary>
        /// Initialize a new instance of the class.
        /// </summary>
        public MailInternalException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initialize a new instance of the class.
        /// </summary>
        public MailInternalException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
