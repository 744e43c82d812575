/*
 * Holds a fixed set of facts about one TLS cipher suite: the suite value, its protocol and
 * version, and three flags for ephemeral key exchange, AEAD encryption and security, all set once
 * by the constructor and read through getters.
 */
namespace Rebex.Net.Internal {
    internal class TlsCipherSuiteInfo {
        private Rebex.Net.TlsCipherSuite cipherSuite;
        private Rebex.Net.TlsProtocol protocol;
        private Rebex.Net.TlsVersion version;
        private bool isEphemeral;
        private bool isAead;
        private bool isSecure;
        /// <summary>
        /// Stores each argument as given through the private setters, with no checks, so callers
        /// decide which combinations of flags and versions are valid.
        /// </summary>
        public TlsCipherSuiteInfo(Rebex.Net.TlsCipherSuite cipherSuite, Rebex.Net.TlsProtocol protocol, Rebex.Net.TlsVersion version, bool isEphemeral, bool isAead, bool isSecure) {
            CipherSuite = cipherSuite;
            Protocol = protocol;
            Version = version;
            IsEphemeral = isEphemeral;
            IsAead = isAead;
            IsSecure = isSecure;
        }
        /// <summary>
        /// Setters are private, so once constructed the values cannot be changed from outside this
        /// class.
        /// </summary>
        public Rebex.Net.TlsCipherSuite CipherSuite {
            get {
                return cipherSuite;
            }
            private set {
                cipherSuite = value;
            }
        }
        public Rebex.Net.TlsProtocol Protocol {
            get {
                return protocol;
            }
            private set {
                protocol = value;
            }
        }
        public Rebex.Net.TlsVersion Version {
            get {
                return version;
            }
            private set {
                version = value;
            }
        }
        public bool IsEphemeral {
            get {
                return isEphemeral;
            }
            private set {
                isEphemeral = value;
            }
        }
        public bool IsAead {
            get {
                return isAead;
            }
            private set {
                isAead = value;
            }
        }
        /// <summary>
        /// Copied straight from the constructor argument; nothing here derives it from the suite,
        /// protocol or version.
        /// </summary>
        public bool IsSecure {
            get {
                return isSecure;
            }
            private set {
                isSecure = value;
            }
        }
    }
}
