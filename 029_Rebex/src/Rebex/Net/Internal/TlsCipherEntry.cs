/*
 * Holds one record that pairs a TLS cipher suite with a protocol, a version and three boolean
 * flags. The constructor fixes all six values. Every setter is private, so readers elsewhere only
 * see the values they were built with.
 */
using System;
using Rebex.Net;
namespace Rebex.Net.Internal
{
    /// <summary>
    /// Instances are immutable from outside: only the constructor assigns the properties.
    /// </summary>
    internal class TlsCipherEntry
    {

        private Rebex.Net.TlsCipherSuite cipherSuite
;
        public Rebex.Net.TlsCipherSuite CipherSuite
        {
            get
            {
                return this.cipherSuite
;
            }
            private set
            {
                this.cipherSuite
 = value;
            }
        }

        
        private Rebex.Net.TlsProtocol protocol
;
        public Rebex.Net.TlsProtocol Protocol
        {
            get
            {
                return this.protocol
;
            }
            private set
            {
                this.protocol
 = value;
            }
        }

        private Rebex.Net.TlsVersion version
;
        public Rebex.Net.TlsVersion Version
        {
            get
            {
                return this.version
;
            }
            private set
            {
                this.version
 = value;
            }
        }

        /// <summary>
        /// The three flags are stored independently, and nothing ties them together. For example,
        /// an entry may have IsDefault true while IsSupported is false.
        /// </summary>
        private bool isSupported
;
        public bool IsSupported
        {
            get
            {
                return this.isSupported
;
            }
            private set
            {
                this.isSupported
 = value;
            }
        }

        private bool isSecure
;
        public bool IsSecure
        {
            get
            {
                return this.isSecure
;
            }
            private set
            {
                this.isSecure
 = value;
            }
        }

        private bool isDefault;
        public bool IsDefault
        {
            get
            {
                return this.isDefault;
            }
            private set
            {
                this.isDefault = value;
            }
        }

        /// <summary>
        /// Assigns through the private setters with no validation. Enum arguments are taken as
        /// passed, including values that have no named member.
        /// </summary>
        public TlsCipherEntry(TlsCipherSuite cipherSuite, TlsProtocol protocol, TlsVersion version, bool isSupported, bool isSecure, bool isDefault)
        {
            this.CipherSuite = cipherSuite;
            this.Protocol = protocol;
            this.Version = version;
            this.IsSupported = isSupported;
            this.IsSecure = isSecure;
            this.IsDefault = isDefault;
        }
    }
}
