/*
 * Declares a Tls13Exception subtype whose constructors forward the message, inner exception and
 * optional alert to the base unchanged; it keeps the base Category.
 */
namespace jalledor
{
    using System;

    internal class Tls13ConnectionException : Tls13Exception
    {
        public Tls13ConnectionException()
        {
        }

        public Tls13ConnectionException(ztjbj<geazb> alert)
            : base(alert)
        {
        }

        public Tls13ConnectionException(string message)
            : base(message)
        {
        }

        public Tls13ConnectionException(string message, ztjbj<geazb> alert)
            : base(message, alert)
        {
        }

        public Tls13ConnectionException(string message, Exception innerException, ztjbj<geazb> alert)
            : base(message, innerException, alert)
        {
        }

        public Tls13ConnectionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Sets the inherited cwwtf after the base constructor has run, so the instance ends up
        /// holding the passed status.
        /// </summary>
        public Tls13ConnectionException(string message, Exception innerException, qwifq status)
            : base(message, innerException)
        {
            cwwtf = status;
        }
    }
}
