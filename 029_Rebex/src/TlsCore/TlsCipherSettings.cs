/*
 * Bundles the allowed cipher suites and the handshake options that apply to one protocol and
 * version into a single object. Every value is supplied once through the constructor and exposed
 * through getters with private setters, so other code can read the values but not change them; the
 * shown code never assigns them after construction.
 */
using System;

namespace TlsCore
{
    /// <summary>
    /// Holds no logic of its own and performs no validation, so whatever combination of suites,
    /// protocol, version and flags the caller passes is stored as given, even an inconsistent one.
    /// </summary>
    internal class TlsCipherSettings
    {
        /// <summary>
        /// Gets allowed cipher suites.
        /// </summary>
        public Rebex.Net.TlsCipherSuite AllowedSuites { get; private set; }

        /// <summary>
        /// Gets the protocol context of this cipher collection.
        /// </summary>
        public Rebex.Net.TlsProtocol Protocol { get; private set; }

        /// <summary>
        /// Gets the version context of this cipher collection.
        /// </summary>
        public Rebex.Net.TlsVersion Version { get; private set; }

        /// <summary>
        /// Gets a value indicating whether secure renegotiation is enabled.
        /// </summary>
        public bool SecureRenegotiationEnabled { get; private set; }

        /// <summary>
        /// Gets a value indicating whether extended master secret is enabled.
        /// </summary>
        public bool ExtendedMasterSecretEnabled { get; private set; }

        /// <summary>
        /// Gets a value indicating whether tls 12 client hello exists.
        /// </summary>
        public bool Tls12ClientHelloExists { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <c>TlsCipherSettings</c> class.
        /// </summary>
        /// <param name="allowedSuites">The allowed cipher suites.</param>
        /// <param name="protocol">The protocol context.</param>
        /// <param name="version">The version context.</param>
        /// <param name="secureRenegotiationEnabled">if set to <c>true</c> [secure renegotiation enabled].</param>
        /// <param name="extendedMasterSecretEnabled">if set to <c>true</c> [extended master secret enabled].</param>
        /// <param name="tls12ClientHelloExists">if set to <c>true</c> [TLS 1.2 client hello exists].</param>
        public TlsCipherSettings(Rebex.Net.TlsCipherSuite allowedSuites, Rebex.Net.TlsProtocol protocol, Rebex.Net.TlsVersion version, bool secureRenegotiationEnabled, bool extendedMasterSecretEnabled, bool tls12ClientHelloExists)
        {
            // Each argument goes straight to its matching property. The three trailing booleans
            // are positional, so swapping two at a call site would still compile and silently
            // change behaviour.
            this.AllowedSuites = allowedSuites;
            this.Protocol = protocol;
            this.Version = version;
            this.SecureRenegotiationEnabled = secureRenegotiationEnabled;
            this.ExtendedMasterSecretEnabled = extendedMasterSecretEnabled;
            this.Tls12ClientHelloExists = tls12ClientHelloExists;
        }
    }
}
