/*
 * Bundles the settings for one TLS handshake (permitted cipher suites, protocol, version and three
 * feature switches) into an object whose values are fixed once built, because every setter is
 * private.
 */
namespace Rebex.Net {
	using System;

	using Rebex.IO;

	internal class TlsHandshakeRecord {
		/// <summary>
		/// Stores each argument in its matching property unchanged and without any checks.
		/// </summary>
		public TlsHandshakeRecord(TlsCipherSuite allowedSuites, TlsProtocol protocol, TlsVersion version, bool secureRenegotiationEnabled, bool extendedMasterSecretEnabled, bool tls12ClientHelloExists) {
			this.AllowedSuites = allowedSuites;
			this.Protocol = protocol;
			this.Version = version;
			this.SecureRenegotiationEnabled = secureRenegotiationEnabled;
			this.ExtendedMasterSecretEnabled = extendedMasterSecretEnabled;
			this.Tls12ClientHelloExists = tls12ClientHelloExists;
		}
		/// <summary>
		/// Only this class can assign these properties.
		/// </summary>
		public TlsCipherSuite AllowedSuites {get;private set;}
		public TlsProtocol Protocol {get;private set;}
		public TlsVersion Version {get;private set;}
		public bool SecureRenegotiationEnabled {get;private set;}
		public bool ExtendedMasterSecretEnabled {get;private set;}
		public bool Tls12ClientHelloExists {get;private set;}
	}
}
