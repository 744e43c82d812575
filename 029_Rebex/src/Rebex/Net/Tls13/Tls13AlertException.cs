using System;
using Rebex.Net.Tls13;
using Status = global::Codes.Status;
namespace Rebex.Net.Tls13
{
    internal class Tls13AlertException : Tls13Exception
    {
        /// <summary>
        /// Initializes a new instance of the  <see cref="Tls13AlertException"/> class.
        /// </summary>
        public Tls13AlertException()
        {
        }
        /// <summary>
        /// The alert is handed to Tls13Exception unchanged; no message is supplied here.
        /// </summary>
        public Tls13AlertException(Tls13Alert alert) : base(alert)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Tls13AlertException"/> class.
        /// </summary>
        /// <param name="message">
        /// Message describing exception.
        /// </param>
        public Tls13AlertException(string message) : base(message)
        {
        }

        public Tls13AlertException(string message, Tls13Alert alert) : base(message, alert)
        {
        }

    /// <inheritdoc />
    public Tls13AlertException(string message, Exception innerException, Tls13Alert alert) : base(message, innerException, alert)
        {
        }

        /// <summary>
        /// Initializes a new instance
        /// of the <see cref="Tls13AlertException" /> class.
        /// </summary>
        /// <param name="message">Message describing exception.</param>
        /// <param name="innerException">The exception that caused the error.</param>
        public Tls13AlertException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Only this overload sets Status, and it passes no alert to the base; the other overloads
        /// leave Status at whatever Tls13Exception gives it.
        /// </summary>
        public Tls13AlertException(string message, Exception innerException, NetworkSessionExceptionStatus status) : base(message, innerException)
        {
            // The base constructor runs first, so this assignment replaces any Status value it
            // set.
            Status = status;
        }
    }
}
