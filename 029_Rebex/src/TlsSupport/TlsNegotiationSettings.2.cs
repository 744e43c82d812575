/*
 * Bundles a cipher suite selection, a protocol, a version and two flags into one object whose
 * values are fixed once the constructor runs, since every setter is private and only the
 * constructor calls them.
 */
using System;
namespace TlsSupport
{
	internal class TlsNegotiationSettings
	{
		/// <summary>
		/// Backing fields; only the private setters below write them.
		/// </summary>
		Rebex.Net.TlsCipherSuite allowedSuites;
		Rebex.Net.TlsProtocol protocol;
		Rebex.Net.TlsVersion version;
		bool secureRenegotiationEnabled;
		bool tls12ClientHelloExists;
		/// <summary>
		/// Stores each argument through its property's private setter without checking or
		/// defaulting it, so callers must pass the final values here.
		/// </summary>
		public TlsNegotiationSettings(Rebex.Net.TlsCipherSuite allowedSuites, Rebex.Net.TlsProtocol protocol, Rebex.Net.TlsVersion version, bool secureRenegotiationEnabled, bool tls12ClientHelloExists)
		{
			AllowedSuites = allowedSuites;
			Protocol = protocol;
			Version = version;
			SecureRenegotiationEnabled = secureRenegotiationEnabled;
			Tls12ClientHelloExists = tls12ClientHelloExists;
		}
		public Rebex.Net.TlsCipherSuite AllowedSuites
		{
			get
			{
				return allowedSuites;
			}
			private set
			{
				allowedSuites = value;
			}
		}
		public Rebex.Net.TlsProtocol Protocol
		{
			get
			{
				return protocol;
			}
			private set
			{
				protocol = value;
			}
		}
		public Rebex.Net.TlsVersion Version
		{
			get
			{
				return version;
			}
			private set
			{
				version = value;
			}
		}
		public bool SecureRenegotiationEnabled
		{
			get
			{
				return secureRenegotiationEnabled;
			}
			private set
			{
				secureRenegotiationEnabled = value;
			}
		}
		public bool Tls12ClientHelloExists
		{
			get
			{
				return tls12ClientHelloExists;
			}
			private set
			{
				tls12ClientHelloExists = value;
			}
		}
	}
}
