using System;
using Rebex;
using Rebex.Net;

namespace driep {
	/// <summary>
	/// Captured parameters of the enclosing TLS session used during the handshake.
	/// </summary>
	internal class TlsHandshakeParameters {
		#region TlsHandshakeParameters class

		#region fields

		/// <summary>
		/// A flags value of every permitted suite rather than the one suite finally chosen.
		/// </summary>
		private TlsCipherSuite allowedSuites;
		private TlsProtocol protocol;
		private TlsVersion version;
		private bool secureRenegotiationEnabled;
		private bool tls12ClientHelloExists;

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="TlsHandshakeParameters"/> class.
		/// </summary>
		/// <param name="allowedSuites">Allowed ciphersuites.</param>
		/// <param name="protocol">TLS protocol</param>
		/// <param name="version">TLS version.</param>
		/// <param name="secureRenegotiationEnabled">Secure renegotiation enabled by the client (renegotiation_info extension exists).</param>
		/// <param name="tls12ClientHelloExists">ClientHello message with TLS 1.2 exists.</param>
		public TlsHandshakeParameters(TlsCipherSuite allowedSuites, TlsProtocol protocol, TlsVersion version, bool secureRenegotiationEnabled, bool tls12ClientHelloExists) {
			// Every value is set once here and the setters are private, so an instance stays fixed
			// for the whole handshake. Nothing is checked here: any suite set, protocol or version
			// is stored as given.
			this.AllowedSuites = allowedSuites;
			this.Protocol = protocol;
			this.Version = version;
			// Reflects only what the client sent, not whether this side accepts renegotiation.
			this.SecureRenegotiationEnabled = secureRenegotiationEnabled;
			// Stored apart from Version, so it can be true even when the negotiated version
			// differs.
			this.Tls12ClientHelloExists = tls12ClientHelloExists;
		}

		/// <summary>
		/// Gets allowed ciphersuites.
		/// </summary>
		/// <value>Allowed ciphersuites.</value>
		public TlsCipherSuite AllowedSuites {
			get { return this.allowedSuites; }
			// Private so that code reading these values during negotiation cannot change them.
			private set { this.allowedSuites = value; }
		}

		/// <summary>
		/// Gets TLS protocol.
		/// </summary>
		/// <value>TLS protocol.</value>
		public TlsProtocol Protocol {
			get { return this.protocol; }
			private set { this.protocol = value; }
		}

		/// <summary>
		/// Gets the TLS version.
		/// </summary>
		/// <value>The TLS version.</value>
		public TlsVersion Version {
			get { return this.version; }
			private set { this.version = value; }
		}

		/// <summary>
		/// Gets a value indicating whether secure renegotiation is enabled by the client (renegotiation_info extension exists).
		/// </summary>
		/// <value>
		/// <c>true</c> when secure renegotiation is enabled; otherwise, <c>false</c>.
		/// </value>
		public bool SecureRenegotiationEnabled {
			get { return this.secureRenegotiationEnabled; }
			private set { this.secureRenegotiationEnabled = value; }
		}

		/// <summary>
		/// Gets a value indicating whether ClientHello message with TLS 1.2 exists.
		/// </summary>
		/// <value>
		/// <c>true</c> if ClientHello message with TLS 1.2 exists; otherwise, <c>false</c>.
		/// </value>
		public bool Tls12ClientHelloExists {
			get { return this.tls12ClientHelloExists; }
			private set { this.tls12ClientHelloExists = value; }
		}

		#endregion
	}
}
