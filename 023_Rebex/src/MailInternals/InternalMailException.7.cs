using System;
using System.Security.Permissions;

namespace MailInternals
{
    /// <summary>
    /// Internal, so only code in this assembly can catch it by this type; outside callers can catch
    /// it only as Exception. Each constructor passes its arguments unchanged to the matching base
    /// constructor.
    /// </summary>
    internal class InternalMailException : Exception
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the InternalMailException class.
        /// </summary>
        public InternalMailException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the InternalMailException class.
        /// </summary>
        /// <param name="message">A string that describes the error.</param>
        public InternalMailException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the InternalMailException class.
        /// </summary>
        /// <param name="message">A string that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public InternalMailException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
        #endregion
    }
}
