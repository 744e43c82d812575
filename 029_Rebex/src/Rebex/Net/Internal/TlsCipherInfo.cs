/*
 * Holds one cipher suite together with a protocol, a version and three boolean flags as a
 * read-only record. The constructor fills every value through private setters, and nothing in the
 * class changes them afterwards, so callers can only read the six public properties.
 */
namespace Rebex.Net.Internal
{
    class TlsCipherInfo
    {
        Rebex.Net.TlsCipherSuite cipherSuite;
        Rebex.Net.TlsProtocol protocol;
        Rebex.Net.TlsVersion version;
        bool primaryFlag;
        bool secondaryFlag;
        bool tertiaryFlag;
        /// <summary>
        /// Stores each argument exactly as given, with no checks, so any rule about which suite,
        /// protocol and version may go together must be enforced before constructing.
        /// </summary>
        public TlsCipherInfo(Rebex.Net.TlsCipherSuite suite, Rebex.Net.TlsProtocol tlsProtocol, Rebex.Net.TlsVersion tlsVersion, bool primary, bool secondary, bool tertiary)
        {
            CipherSuite = suite;
            Protocol = tlsProtocol;
            Version = tlsVersion;
            PrimaryFlag = primary;
            SecondaryFlag = secondary;
            TertiaryFlag = tertiary;
        }
        public Rebex.Net.TlsCipherSuite CipherSuite
        {
            get
            {
                return cipherSuite;
            }
            private set
            {
                cipherSuite = value;
            }
        }
        public Rebex.Net.TlsProtocol Protocol
        {
            get
            {
                return protocol;
            }
            private set
            {
                protocol = value;
            }
        }
        public Rebex.Net.TlsVersion Version
        {
            get
            {
                return version;
            }
            private set
            {
                version = value;
            }
        }
        /// <summary>
        /// The three flags are independent: any combination is accepted, including all true or all
        /// false, and the class itself gives them no ordering or precedence.
        /// </summary>
        public bool PrimaryFlag
        {
            get
            {
                return primaryFlag;
            }
            private set
            {
                primaryFlag = value;
            }
        }
        public bool SecondaryFlag
        {
            get
            {
                return secondaryFlag;
            }
            private set
            {
                secondaryFlag = value;
            }
        }
        public bool TertiaryFlag
        {
            get
            {
                return tertiaryFlag;
            }
            private set
            {
                tertiaryFlag = value;
            }
        }
    }
}
