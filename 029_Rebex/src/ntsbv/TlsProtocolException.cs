/*
 * Wraps Tls13Exception construction: each constructor passes its message, inner exception and
 * zypwr<buyon> alert arguments straight to the matching base constructor, and one overload also
 * sets Status.
 */
using System;
using Tls13Exception = Rebex.Net.Tls13.Tls13Exception;

namespace ntsbv
{
    class TlsProtocolException: Tls13Exception
    {
        public TlsProtocolException()
        {
        }

        public TlsProtocolException(zypwr<buyon> alert)
            : base(alert)
        {
        }

        public TlsProtocolException(string message)
            : base(message)
        {
        }

        public TlsProtocolException(string message, zypwr<buyon> alert)
            : base(message, alert)
        {
        }

        public TlsProtocolException(string message, System.Exception innerException, zypwr<buyon> alert)
            : base(message, innerException, alert)
        {
        }

        public TlsProtocolException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Passes no alert to the base; the given status is stored in Status only after the base
        /// constructor has run.
        /// </summary>
        public TlsProtocolException(string message, System.Exception innerException, Rebex.Net.NetworkSessionExceptionStatus status)
            : base(message, innerException)
        {
            Status = status;
        }
    }
}
