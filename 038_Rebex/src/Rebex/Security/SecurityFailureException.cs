#region Import Section

using System;
using System.Net.Security;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.Versioning;

#endregion // Import Section

namespace Rebex.Security
{
    /// <summary>
    /// Represents an error (exception) condition that results from a security failure.
    /// </summary>
    internal class SecurityFailureException : Exception
    {
        /// <summary>
        /// Creates a new instance of the <b cref="SecurityFailureException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        public SecurityFailureException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Creates a new instance of the <b cref="SecurityFailureException"/> class with a specified error message
        /// and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        /// <param name="inner">The exception that is the cause of the current exception, or a null reference if no inner exception is specified.</param>
        public SecurityFailureException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
