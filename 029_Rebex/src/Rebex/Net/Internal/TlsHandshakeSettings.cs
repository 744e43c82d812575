/*
 * Bundles the options for a TLS handshake: the allowed cipher suites, the protocol, the version,
 * and three flags. The flags cover secure renegotiation, extended master secret, and whether a TLS
 * 1.2 client hello exists.
 */
namespace Rebex.Net.Internal {
   internal class TlsHandshakeSettings {
      /// <summary>
      /// Copies each argument unchanged into its matching property, with no validation. Because
      /// every setter is private, these values stay fixed after construction.
      /// </summary>
      public TlsHandshakeSettings(Rebex.Net.TlsCipherSuite allowedSuites, Rebex.Net.TlsProtocol protocol, Rebex.Net.TlsVersion version, bool secureRenegotiationEnabled, bool extendedMasterSecretEnabled, bool tls12ClientHelloExists) {
         AllowedSuites = allowedSuites;
         Protocol = protocol;
         Version = version;
         SecureRenegotiationEnabled = secureRenegotiationEnabled;
         ExtendedMasterSecretEnabled = extendedMasterSecretEnabled;
         Tls12ClientHelloExists = tls12ClientHelloExists;
      }
      public Rebex.Net.TlsCipherSuite AllowedSuites {
         get;
         private set;
      }
      public Rebex.Net.TlsProtocol Protocol {
         get;
         private set;
      }
      public Rebex.Net.TlsVersion Version {
         get;
         private set;
      }
      public bool SecureRenegotiationEnabled {
         get;
         private set;
      }
      public bool ExtendedMasterSecretEnabled {
         get;
         private set;
      }
      public bool Tls12ClientHelloExists {
         get;
         private set;
      }
   }
}
