/*
 * Holds one set of TLS connection options, namely the allowed cipher suites, protocol, version and
 * two flags, all passed in through a single constructor.
 */
using System;

namespace Rebex.Net
{
	internal class TlsConnectionSettings
	{
		/// <summary>
		/// Only this constructor assigns the private setters, so an instance keeps the values it
		/// was built with; no argument is checked here.
		/// </summary>
		public TlsConnectionSettings(Rebex.Net.TlsCipherSuite allowedSuites, Rebex.Net.TlsProtocol protocol, Rebex.Net.TlsVersion version, bool secureRenegotiationEnabled, bool tls12ClientHelloExists)
		{
			AllowedSuites = allowedSuites;
			Protocol = protocol;
			Version = version;
			SecureRenegotiationEnabled = secureRenegotiationEnabled;
			Tls12ClientHelloExists = tls12ClientHelloExists;
		}

		public Rebex.Net.TlsCipherSuite AllowedSuites
		{
			get;
			private set;
		}

		public Rebex.Net.TlsProtocol Protocol
		{
			get;
			private set;
		}

		public Rebex.Net.TlsVersion Version
		{
			get;
			private set;
		}

		public bool SecureRenegotiationEnabled
		{
			get;
			private set;
		}

		public bool Tls12ClientHelloExists
		{
			get;
			private set;
		}
	}
}
