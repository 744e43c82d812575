/*
 * Defines a TLS 1.3 protocol exception whose constructors pass message, inner exception and an
 * optional zliiq<nqykh> alert straight to Tls13Exception.
 */
namespace nwypz {
    internal class Tls13ProtocolException : Rebex.Net.Tls13.Tls13Exception {
        public Tls13ProtocolException() {
        }

        public Tls13ProtocolException(zliiq<nqykh> alert) : base(alert) {
        }

        public Tls13ProtocolException(string message) : base(message) {
        }

        public Tls13ProtocolException(string message, zliiq<nqykh> alert) : base(message, alert) {
        }

        public Tls13ProtocolException(string message, System.Exception innerException, zliiq<nqykh> alert) : base(message, innerException, alert) {
        }

        public Tls13ProtocolException(string message, System.Exception innerException) : base(message, innerException) {
        }

        /// <summary>
        /// The base constructor takes no status here, so the status is assigned to the inherited
        /// Status property after the base constructor has run.
        /// </summary>
        public Tls13ProtocolException(string message, System.Exception innerException, Rebex.Net.NetworkSessionExceptionStatus status) : base(message, innerException) {
            Status = status;
        }
    }
}
