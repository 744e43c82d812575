/*
 * Records one cipher suite with the protocol and version it applies to, plus its enabled,
 * supported and preferred flags. The constructor sets every property, and nothing else in this
 * class assigns them afterwards.
 */
using System;
using Rebex.Net;

namespace CipherSuites
{
    internal class CipherSuiteEntry
    {
        public CipherSuiteEntry(TlsCipherSuite cipherSuite, TlsProtocol protocol, TlsVersion version, bool isEnabled, bool isSupported, bool isPreferred)
        {
            this.CipherSuite = cipherSuite;
            this.Protocol = protocol;
            this.Version = version;
            this.IsEnabled = isEnabled;
            this.IsSupported = isSupported;
            this.IsPreferred = isPreferred;
        }
        public TlsCipherSuite CipherSuite { get; private set; }
        public TlsProtocol Protocol { get; private set; }
        public TlsVersion Version { get; private set; }
        /// <summary>
        /// The three flags are stored independently, so no combination of them is rejected.
        /// </summary>
        public bool IsEnabled { get; private set; }
        public bool IsSupported { get; private set; }
        public bool IsPreferred { get; private set; }
    }
}
