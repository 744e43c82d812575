using Rebex.Net;

namespace TlsNegotiation
{
    internal class TlsNegotiationParameters {
        public TlsNegotiationParameters(TlsCipherSuite allowedSuites, TlsProtocol protocol,
               TlsVersion version, bool secureRenegotiationEnabled,
               bool tls12ClientHelloExists) {
            AllowedSuites = allowedSuites;
            Protocol = protocol;
            Version = version;
            SecureRenegotiationEnabled = secureRenegotiationEnabled;
            Tls12ClientHelloExists = tls12ClientHelloExists;
        }
        public TlsCipherSuite AllowedSuites { get; private set; }

        public TlsProtocol Protocol { get; private set; }

        public TlsVersion Version { get; private set; }

        public bool SecureRenegotiationEnabled { get; private set; }

        public bool Tls12ClientHelloExists { get; private set; }
    }
}
