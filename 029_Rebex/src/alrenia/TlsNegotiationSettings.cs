/*
 * Bundles five negotiation values that the constructor sets once, and the private setters keep
 * code outside this class from changing them afterwards.
 */
using System;

namespace alrenia
{
    class TlsNegotiationSettings
    {
        /// <summary>
        /// Stores each argument exactly as given, with no checks, so a null argument stays null in
        /// its property.
        /// </summary>
        public TlsNegotiationSettings(uvbxe allowedSuites, undlw protocol, agxmy version, bool secureRenegotiationEnabled, bool tls12ClientHelloExists)
        {
            this.AllowedSuites = allowedSuites;
            this.Protocol = protocol;
            this.Version = version;
            this.SecureRenegotiationEnabled = secureRenegotiationEnabled;
            this.Tls12ClientHelloExists = tls12ClientHelloExists;
        }

        public uvbxe AllowedSuites { get; private set; }

        public undlw Protocol { get; private set; }

        public agxmy Version { get; private set; }

        /// <summary>
        /// Both flags come straight from the constructor arguments.
        /// </summary>
        public bool SecureRenegotiationEnabled { get; private set; }

        public bool Tls12ClientHelloExists { get; private set; }
    }
}
