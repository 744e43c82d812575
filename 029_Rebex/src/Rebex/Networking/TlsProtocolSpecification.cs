/*
 * Groups the allowed cipher suites, protocol, version and two flags into one object. The
 * constructor is the only code here that assigns them, and their setters are private, so the
 * values stay as passed in.
 */
namespace Rebex.Networking
{
	/// <summary>
	/// Holds protocol specification data.
	/// </summary>
	internal class TlsProtocolSpecification
	{
		/// <summary>
		/// Stores each argument as given, with no checks, so it does not test whether the version
		/// matches the protocol.
		/// </summary>
		public TlsProtocolSpecification(Rebex.Net.TlsCipherSuite allowedSuites, Rebex.Net.TlsProtocol protocol, Rebex.Net.TlsVersion version,
			bool secureRenegotiationEnabled, bool tls12ClientHelloExists)
		{
			this.AllowedSuites = allowedSuites;
			this.Protocol = protocol;
			this.Version = version;
			this.SecureRenegotiationEnabled = secureRenegotiationEnabled;
			this.Tls12ClientHelloExists = tls12ClientHelloExists;
		}
		
		public Rebex.Net.TlsCipherSuite AllowedSuites { get; private set; }
		
		public Rebex.Net.TlsProtocol Protocol { get; private set; }
		
		public Rebex.Net.TlsVersion Version { get; private set; }
		
		public bool SecureRenegotiationEnabled { get; private set; }
		
		public bool Tls12ClientHelloExists { get; private set; }
	}
}
