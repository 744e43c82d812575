using Rebex.Net;
using System;

namespace Rebex.Net
{
	/// <summary>
	/// State of the TLS handshake.
	/// </summary>
	internal class KrnHandshakeState
	{
		/// <summary>
		/// TLS cipher suites to handle handshake
		/// </summary>
		private TlsCipherSuite _allowedSuites;

		/// <summary>
		/// Selected TLS protocol
		/// </summary>
		private TlsProtocol _protocol;

		/// <summary>
		/// Selected TLS version
		/// </summary>
		private TlsVersion _version;

		/// <summary>
		/// Backing field for SecureRenegotiationEnabled; like the other fields, it is written only
		/// through the private setter, so it cannot change after construction.
		/// </summary>
		private bool _secureRenegotiationEnabled;

		private bool _tls12ClientHelloExists;


		/// <summary>
		/// All five values are supplied here and never change afterwards, so a different handshake
		/// setting needs a new instance. No argument is checked.
		/// </summary>
		public KrnHandshakeState(
			TlsCipherSuite allowedSuites,
			TlsProtocol protocol,
			TlsVersion version,
			bool secureRenegotiationEnabled,
			bool tls12ClientHelloExists
			)
		{
			AllowedSuites = allowedSuites;
			Protocol = protocol;
			Version = version;
			SecureRenegotiationEnabled = secureRenegotiationEnabled;
			Tls12ClientHelloExists = tls12ClientHelloExists;
		}
		#region Public
		/// <summary>
		/// Cipher suites of handhsake.
		/// </summary>
		public TlsCipherSuite AllowedSuites
		{
			get { return _allowedSuites; }
			// Private setters keep the state read-only to callers outside this class.
			private set { _allowedSuites = value; }
		}

		/// <summary>
		/// TLS protocol
		/// </summary>
		public TlsProtocol Protocol
		{
			get { return _protocol; }
			private set { _protocol = value; }
		}

		/// <summary>
		/// TLS version
		/// </summary>
		public TlsVersion Version
		{
			get { return _version; }
			private set { _version = value; }
		}

		/// <summary>
		/// Is secure renegotiation enabled.
		/// </summary>
		public bool SecureRenegotiationEnabled
		{
			get { return _secureRenegotiationEnabled; }
			private set { _secureRenegotiationEnabled = value; }
		}

		/// <summary>
		/// Is TLS1.2 Client Hello message exist.
		/// </summary>
		public bool Tls12ClientHelloExists
		{
			// Taken as given at construction; this class never checks it against Version.
			get { return _tls12ClientHelloExists; }
			private set { _tls12ClientHelloExists = value; }
		}

		#endregion
	}
}
