namespace oklax
{
    using System;
    using System.Net.Sockets;
    using System.Security.Cryptography;
    
    using Rebex;
    
    using Rebex.Net;
#if !(PLAIN || PLAIN_NET || NET_STANDARD_VER_LT_20)
    using Rebex.Net.Tls13;
#endif

    internal class Tls13AlertException: Tls13Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Tls13AlertException"/> class.
        /// </summary>
        public Tls13AlertException() : base()
        {
        }

        public Tls13AlertException(uwhzr<kbvrz> alert) : base(alert)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Tls13AlertException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public Tls13AlertException(string message) : base(message)
        {
        }

        public Tls13AlertException(string message, uwhzr<kbvrz> alert) : base(message, alert)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Tls13AlertException"/> class with a specified error message
        /// and a reference to the inner exception that is the cause of a current exception.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the current exception, or a null reference
        /// if no inner exception is specified.</param>
        public Tls13AlertException(string message, Exception innerException, uwhzr<kbvrz> alert) : base(message, innerException, alert)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Tls13AlertException"/> class with a specified error message
        /// and a reference to the inner exception that is the cause of a current exception.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the current exception, or a null reference
        /// if no inner exception is specified.</param>
        public Tls13AlertException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public Tls13AlertException(string message, Exception innerException, NetworkSessionExceptionStatus status) : base(message, innerException)
        {
            Status = status;
        }

    }
}
