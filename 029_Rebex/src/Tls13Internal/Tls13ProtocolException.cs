/*
 * Defines the exception raised for TLS 1.3 protocol errors. Each constructor passes its message,
 * inner exception or alert straight to the matching base constructor, except the last, which also
 * records an error code.
 */
using System;

namespace Tls13Internal
{
    internal class Tls13ProtocolException : Rebex.Net.Tls13.Tls13Exception
    {
        /// <summary>
        /// Parameterless form leaves message and alert to the base class defaults.
        /// </summary>
        public Tls13ProtocolException()
        {
        }

        public Tls13ProtocolException(Tls13EnumValue<Tls13AlertDescription> alert) : base(alert)
        {
        }

        public Tls13ProtocolException(System.String message) : base(message)
        {
        }

        public Tls13ProtocolException(System.String message, Tls13EnumValue<Tls13AlertDescription> alert) : base(message, alert)
        {
        }

        public Tls13ProtocolException(System.String message, System.Exception innerException, Tls13EnumValue<Tls13AlertDescription> alert) : base(message, innerException, alert)
        {
        }

        public Tls13ProtocolException(System.String message, System.Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// This overload passes no alert to the base class; the error code is set on the inherited
        /// error_code member after the base constructor has run.
        /// </summary>
        public Tls13ProtocolException(System.String message, System.Exception innerException, Tls13ErrorCode errorCode) : base(message, innerException)
        {
            this.error_code = errorCode;
        }
    }
}
