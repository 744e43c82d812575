/*
 * Holds the TLS client handshake settings: the enabled protocol versions, per-packet and total
 * handshake timeouts, signature and hash algorithms, cipher suites, PSK session parameters, server
 * name and trusted CA keys. Most members are plain get/set wrappers around fields whose defaults
 * come from the constructor. Version checks are passed on to the private version set.
 */
namespace Rebex.Net
{
    using Rebex;
    using System;
    using System.Security;
    using System.Security.Cryptography;

    internal class SecureClientSettings : SecureNegotiationParameters
    {
        /// <summary>
        /// Readonly and created only in the constructor, with no property returning it, so callers
        /// reach it only through EnabledSslVersionsInitialized, SpeculativeCheckSet and
        /// EnsureModernVersions.
        /// </summary>
        private readonly SslVersions m_enabledVersions;
        private int m_cipherExchangePerPacketTimeout;
        private int? m_totalHandshakeTimeout;
        private MaybeArray<SignatureAndHashAlgorithm> m_enabledSignatureAndHashAlgorithms;
        private MaybeArray<TlsCipher> m_enabledCipherSuites;
        private SecureSessionParameters m_pskSessionParameters;
        private string m_serverName;
        private ArrayView<byte> m_trustedCA_Keys;


        public SecureClientSettings()
        {
            m_enabledVersions = new SslVersions();

            m_enabledSignatureAndHashAlgorithms = MaybeArray<SignatureAndHashAlgorithm>.Undefined; // auto
            m_enabledCipherSuites = MaybeArray<TlsCipher>.Undefined; // auto

            // Starts as an empty string rather than null, but the ServerName setter does no check,
            // so null can still be stored later.
            m_serverName = string.Empty;

            // set default timeouts
            m_cipherExchangePerPacketTimeout = -1;

            // use the default setting
            m_totalHandshakeTimeout = default(int?);
        }

        public int CipherExchangePerPacketTimeout
        {
            get { return m_cipherExchangePerPacketTimeout; }
            set { m_cipherExchangePerPacketTimeout = value; }
        }

        public int? TotalHandshakeTimeout
        {
            get { return m_totalHandshakeTimeout; }
            set { m_totalHandshakeTimeout = value; }
        }

        public MaybeArray<SignatureAndHashAlgorithm> EnabledSignatureAndHashAlgorithms
        {
            get { return m_enabledSignatureAndHashAlgorithms; }
            set { m_enabledSignatureAndHashAlgorithms = value; }
        }

        public MaybeArray<TlsCipher> EnabledCipherSuites
        {
            get { return m_enabledCipherSuites; }
            set { m_enabledCipherSuites = value; }
        }

        /// <summary>
        /// Both accessors always throw with the kfiak message, so a PSK identity can never be read
        /// or stored here. PskSessionParameters is a separate field and still works.
        /// </summary>
        public PskIdentity<SecureSessionParameters> PskSessionIdentity
        {
            get { throw new InvalidOperationException(kfiak); }
            set { throw new InvalidOperationException(kfiak); }
        }

        public SecureSessionParameters PskSessionParameters
        {
            get { return m_pskSessionParameters; }
            set { m_pskSessionParameters = value; }
        }

        public bool EnabledSslVersionsInitialized
        {
            get { return m_enabledVersions.IsInitialized; }
        }

        public string ServerName
        {
            get { return m_serverName; }
            set { m_serverName = value; }
        }

        public ArrayView<byte> TrustedCA_Keys
        {
            get { return m_trustedCA_Keys; }
            set { m_trustedCA_Keys = value; }
        }

        // disables PSK session mechanism
        public const string kfiak = "PskSessionTickets are disabled.";

        /// <summary>
        /// Passes straight to the version set and returns its result unchanged;
        /// EnsureModernVersions below does the same.
        /// </summary>
        public bool SpeculativeCheckSet()
        {
            return m_enabledVersions.SpeculativeCheckSet();
        }

        public bool EnsureModernVersions()
        {
            return m_enabledVersions.EnsureModernVersions();
        }
    }
}
