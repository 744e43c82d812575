using System;
using Rebex.Net;

namespace mgbtr
{
  /// <summary>
  /// Results of a TLS server probe.
  /// </summary>
  internal class TlsServerProbeResult
  {
    /// <summary>
    /// Cipher suites accepted by the server.
    /// </summary>
    public TlsCipherSuite AllowedSuites { get; private set; }

    /// <summary>
    /// Protocol used by the server.
    /// </summary>
    public TlsProtocol Protocol { get; private set; }

    /// <summary>
    /// Protocol versions supported by the server.
    /// </summary>
    public TlsVersion Version { get; private set; }

    /// <summary>
    /// Whether the server supports the secure renegotiation extension.
    /// </summary>
    public bool SecureRenegotiationEnabled { get; private set; }

    /// <summary>
    /// Whether the server responded to a TLS 1.2 ClientHello.
    /// </summary>
    public bool Tls12ClientHelloExists { get; private set; }

    /// <summary>
    /// Initializes new instance of TlsServerProbeResult class by parameters.
    /// </summary>
    /// <param name="allowedSuites"></param>
    /// <param name="protocol"></param>
    /// <param name="version"></param>
    /// <param name="secureRenegotiationEnabled"></param>
    /// <param name="tls12ClientHelloExists"></param>
    public TlsServerProbeResult (TlsCipherSuite allowedSuites, TlsProtocol protocol, TlsVersion version,
      bool secureRenegotiationEnabled, bool tls12ClientHelloExists)
    {
      // Arguments are stored exactly as passed, with no validation or normalization, so callers
      // must combine suites and versions themselves before constructing the result.
      AllowedSuites = allowedSuites;

      Protocol = protocol;

      Version = version;

      // The private setters mean every value is fixed at construction; a changed probe outcome
      // needs a new instance rather than an update to this one.
      SecureRenegotiationEnabled = secureRenegotiationEnabled;

      // This flag is kept separate from Version, so it is not derived from the supported-version
      // set.
      Tls12ClientHelloExists = tls12ClientHelloExists;
    }
  }
}
