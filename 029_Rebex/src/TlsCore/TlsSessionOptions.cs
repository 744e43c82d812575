/*
 * Holds one fixed set of TLS session settings: a cipher suite, a protocol, a version and three
 * flags. The constructor assigns all six, and callers read them afterward through public getters.
 */
using Rebex.Net;
namespace TlsCore

{
    internal class TlsSessionOptions
    {
        private TlsCipherSuite cipherSuite;
        private TlsProtocol protocol;
        private TlsVersion tlsVersion;
        private bool sendCloseNotify;
        private bool continueOnError;
        private bool useFastStart;

        /// <summary>
        /// Each argument is stored as given, with no checks or defaults, so any enum value or flag
        /// combination passes through unchanged.
        /// </summary>
        public TlsSessionOptions(TlsCipherSuite cipherSuite, TlsProtocol protocol, TlsVersion tlsVersion, bool sendCloseNotify, bool continueOnError, bool useFastStart)
        {
        this.CipherSuite = cipherSuite;
            this.Protocol = protocol;
            this.TlsVersion = tlsVersion;
            this.SendCloseNotify = sendCloseNotify;
            this.ContinueOnError = continueOnError;
            this.UseFastStart = useFastStart;
        }

        /// <summary>
        /// The setters on this and the other properties are private, and within this class only the
        /// constructor calls them, so the values stay as first set.
        /// </summary>
        public TlsCipherSuite CipherSuite
        {
            get { return cipherSuite; }
            private set { cipherSuite = value; }
        }

        public TlsProtocol Protocol
        {
            get { return protocol; }
            private set { protocol = value; }
        }

        public TlsVersion TlsVersion
        {
            get { return tlsVersion; }
            private set { tlsVersion = value; }
        }

        public bool SendCloseNotify
        {
            get { return sendCloseNotify; }
            private set { sendCloseNotify = value; }
        }

        public bool ContinueOnError
        {
            get { return continueOnError; }
            private set { continueOnError = value; }
        }

        public bool UseFastStart
        {
            get { return useFastStart; }
            private set { useFastStart = value; }
        }
    }
}
