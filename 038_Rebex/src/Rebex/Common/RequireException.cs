using System;

namespace Rebex.Common {
    /// <summary>
    /// Represents a failed assertion or a specific developer exception
    /// </summary>
    internal class RequireException : Exception {
        /// <overloads>Creates a new RequireException instance</overloads>
        /// <summary>
        /// Creates a new RequireException instance that reuses the message of the given exception.
        /// </summary>
        /// <param name="exception">The requirement exception</param>
        public RequireException(System.Exception exception):this(exception.Message,exception)
        {
        }
        /// <summary>
        /// Creates a new RequireException instance.
        /// </summary>
        /// <param name="message">Exception message</param>
        /// <param name="innerException">Inner exception</param>
        public RequireException(string message, System.Exception innerException)
            : base(message, innerException) {
        }
    }
}
