/*
 * Defines an exception for internal TLS 1.3 failures whose constructors hand message, inner
 * exception and alerts straight to the Tls13Exception base; one constructor also keeps a detail
 * value.
 */
namespace cnfbi
{
    using System;

    internal class Tls13InternalException : Rebex.Net.Tls13.Tls13Exception
    {
        public Tls13InternalException()
        {
        }

        public Tls13InternalException(arnqg<dtqzm> alerts) : base(alerts)
        {
        }

        public Tls13InternalException(string message) : base(message)
        {
        }

        public Tls13InternalException(string message, arnqg<dtqzm> alerts) : base(message, alerts)
        {
        }

        public Tls13InternalException(string message, Exception innerException, arnqg<dtqzm> alerts) : base(message, innerException, alerts)
        {
        }

        public Tls13InternalException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Only this constructor passes no alerts to the base, and it stores detail locally
        /// instead.
        /// </summary>
        public Tls13InternalException(string message, Exception innerException, gwsmm detail) : base(message, innerException)
        {
            this.detail = detail;
        }

        /// <summary>
        /// Set only by the constructor above; every other constructor leaves it at its default.
        /// </summary>
        private gwsmm detail;
    }
}
