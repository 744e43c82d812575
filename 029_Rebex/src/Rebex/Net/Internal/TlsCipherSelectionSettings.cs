/*
 * Holds the five inputs used to choose a TLS cipher suite as one object. The constructor stores
 * each argument unchanged, and the private setters stop code outside this class from changing
 * them.
 */
using System;

namespace Rebex.Net.Internal
{
    internal class TlsCipherSelectionSettings
    {
        /// <summary>
        /// Each argument goes into the property of the same name, with no checks or defaults.
        /// </summary>
        public TlsCipherSelectionSettings(Rebex.Net.TlsCipherSuite allowedSuites, Rebex.Net.TlsProtocol protocol, Rebex.Net.TlsVersion version, bool secureRenegotiationEnabled, bool tls12ClientHelloExists)
        {
            this.AllowedSuites = allowedSuites;
            this.Protocol = protocol;
            this.Version = version;
            this.SecureRenegotiationEnabled = secureRenegotiationEnabled;
            this.Tls12ClientHelloExists = tls12ClientHelloExists;
        }
        /// <summary>
        /// Only the constructor assigns these properties, so they keep their values for the
        /// object's lifetime.
        /// </summary>
        public Rebex.Net.TlsCipherSuite AllowedSuites { get; private set; }
        public Rebex.Net.TlsProtocol Protocol { get; private set; }
        public Rebex.Net.TlsVersion Version { get; private set; }
        public bool SecureRenegotiationEnabled { get; private set; }
        public bool Tls12ClientHelloExists { get; private set; }
    }
}
