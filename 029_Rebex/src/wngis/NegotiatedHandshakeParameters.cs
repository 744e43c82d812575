using System;

using Rebex.Net;

namespace wngis
{
    /// <summary>
    /// Holds details about negotiated parameters in client handshake.
    /// </summary>
    internal class NegotiatedHandshakeParameters
    {
        /// <summary>
        /// Values are stored as given, with no validation; callers must pass settings already
        /// agreed with the server. Setters are private, so the record cannot change after
        /// construction.
        /// </summary>
        public NegotiatedHandshakeParameters(TlsCipherSuite allowedSuites, TlsProtocol protocol, TlsVersion version, bool secureRenegotiationEnabled, bool extendedMasterSecretEnabled, bool tls12ClientHelloExists)
        {
            // AllowedSuites is a flags value that can hold several suites, so it narrows the
            // choice rather than naming the one suite in use.
            AllowedSuites = allowedSuites;
            this.Protocol = protocol;
            Version = version;
            SecureRenegotiationEnabled = secureRenegotiationEnabled;
            ExtendedMasterSecretEnabled = extendedMasterSecretEnabled;
            // A TLS 1.3 handshake reads this flag to decide whether a ChangeCipherSpec message
            // must still be sent.
            Tls12ClientHelloExists = tls12ClientHelloExists;
        }

        /// <summary>
        /// Gets or sets cipher suites allowed in handshake.
        /// </summary>
        public TlsCipherSuite AllowedSuites { get; private set; }

        /// <summary>
        /// Gets or sets protocol negotiated with server.
        /// </summary>
        public TlsProtocol Protocol { get; private set; }

        /// <summary>
        /// Gets or sets TLS version negotiated with server and used during handshake.
        /// </summary>
        public TlsVersion Version { get; private set; }

        /// <summary>
        /// Gets or sets whether secure renegotiation is allowed.
        /// </summary>
        public bool SecureRenegotiationEnabled { get; private set; }

        /// <summary>
        /// Gets or sets whether extended master secret is allowed.
        /// </summary>
        public bool ExtendedMasterSecretEnabled { get; private set; }

        /// <summary>
        /// Gets or sets whether TLS 1.2 Client Hello does exist in handshake messages.
        /// This is used by TLS 1.3 to determine whether VELRANEX has to be sent, despite the fact it was optional in <see cref="TlsVersion.Tls12"/>.
        /// </summary>
        public bool Tls12ClientHelloExists { get; private set; }
    }
}
