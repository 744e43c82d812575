/*
 * Defines an exception for TLS 1.3 protocol failures; each constructor passes its message, inner
 * exception and alert value straight to the base exception.
 */
using utwfw;

namespace Rebex.Net.Tls13 {

	internal class Tls13ProtocolException : Rebex.Net.Tls13.Tls13Exception {

		public Tls13ProtocolException() {}

		public Tls13ProtocolException(pcfqs<ugjhv> alert) : base(alert) {}

		public Tls13ProtocolException(string message) : base(message) {}

		public Tls13ProtocolException(string message, pcfqs<ugjhv> alert) : base(message, alert) {}

		public Tls13ProtocolException(string message, System.Exception innerException, pcfqs<ugjhv> alert) : base(message, innerException, alert) {}

		public Tls13ProtocolException(string message, System.Exception innerException) : base(message, innerException) {}

		/// <summary>
		/// Only this overload sets Status, assigning it after the base constructor runs; it passes
		/// no alert to the base.
		/// </summary>
		public Tls13ProtocolException(string message, System.Exception innerException, Rebex.Net.NetworkSessionExceptionStatus status) : base(message, innerException) {
			this.Status = status;
		}

	}

}
