using System;
using System.Diagnostics.Contracts;
using System.Linq;

using Rebex.Net.Tls13.CryptoServices.PresharedKey;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.RecordProtocol;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using Rebex.Utils.Functional;
using NamedGroup = global::xaaom.NamedGroup;

namespace Rebex.Net.Tls13.HandshakeProtocol
{
    /// <summary>
    /// Defines and configures the TLS handshake.
    /// </summary>
    /// <remarks>
    /// ! The parameters must be set prior to <see cref="Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.Tls13ConnectionStates.HandshakeStarting"/>
    /// is initiated by the client or received from server otherwise exception is thrown. !
    /// </remarks>
    internal class HandshakeSettings : IDisposable
    {
        /// <summary>
        /// Indicates whether this instance has been disposed.
        /// </summary>
        private bool _disposed = false;

        /// <summary>
        /// Name of the client/server.
        /// </summary>
        /// <remarks>
        /// Defined as extension (see 3.1. “server_name Extension”)
        /// <code> https://tools.ietf.org/html/rfc6066 </code>
        /// </remarks>
        private ServerName _serverName = null;

        /// <summary>
        /// Ordered collections of versions of protocol for version negotiation.
        /// </summary>
        private OneItemOrArray<ProtocolVersion> _protocolVersions;

        /// <summary>
        /// Contains services customized specifically for the connection/instance this options object is applied for.
        /// </summary>
        [ReadOnlyField]
        private readonly Tls13ServicesOverrides _connectionScopedServices;

        /// <summary>
        /// Collection of cipher suites (cannot be empty).
        /// </summary>
        [ReadOnlyField]
        private readonly ArrayView<StandardCipherSuite> _cipherSuites;

        /// <summary>
        /// Collection of named groups with configuration on whether to automatically generate key share (cannot be empty).
        /// </summary>
        [ReadOnlyField]
        private readonly ArrayView<NamedGroupInfo> _namedGroupsInfos;

        /// <summary>
        /// Collection of named groups (cannot be empty).
        /// </summary>
        private readonly ArrayView<NamedGroup> _namedGroups;

        /// <summary>
        /// Collection of signature algorithms (cannot be empty).
        /// </summary>
        [ReadOnlyField]
        private readonly ArrayView<SignatureScheme> _signatureAlgorithms;

        /// <summary>
        /// Indicates whether server name indication is disabled.
        /// </summary>
        /// <remarks>
        /// Defined as extension (see 3.1. “server_name Extension”)
        /// <code> https://tools.ietf.org/html/rfc6066 </code>
        /// </remarks>
        private bool _disableServerNameIndication;

        /// <summary>
        /// Indicates whether key shares for elliptic curve are generated.
        /// </summary>
        private bool _generateKeyShares = true;

        /// <summary>
        /// Indicates whether full early data handshake is established.
        /// </summary>
        private bool _useEarlyData;

        /// <summary>
        /// Indicates whether the client is allowed to send the PHA extension andue post handshake authentication.
        /// </summary>
        private bool _allowPostHandshakeAuthentication;

        /// <summary>
        /// Settings for legacy protocols.
        /// </summary>
        private Optional<TlsParameters> _legacyTlsParameters = default(Optional<TlsParameters>);

        /// <summary>
        /// Shared secrets for psk for secure connection establishing.
        /// </summary>
        /// <remarks>
        /// Preshared Key Extension (section 4.2.11)
        /// "In PSK key exchange, the same key is used simultaneously for both
        /// authentication and key establishment."
        /// </remarks>
        private OneItemOrArray<PskSessionTicket> _pskSessionTickets;

        /// <summary>
        /// Exchange modes for psk.
        /// </summary>
        /// <remarks>
        /// Preshared Key Extension (section 4.2.11)
        /// </remarks>
        private OneItemOrArray<PskKeyExchangeMode> _pskKeyExchangeModes;

        /// <summary>
        /// Actual cipher suite available for the TLS protocol that was set by the user, which includes unsupported cipher suites as well.
        /// </summary>
        /// <remarks>
        /// The <code>_cipherSuites</code> variable only contains supported cipher suites.
        /// This variable is therefore meant to preserve the original settings of the cipher suites.
        /// </remarks>
        [ReadOnlyField]
        private readonly ArrayView<ushort> _rawCipherSuites;

        /// <summary>
        /// <see cref="Tls13CommonConstants.MAX_RECORDS_ALLOWED_BEFORE_KEY_UPDATE"/>
        /// </summary>
        private ulong _maxRecordLimitBeforeKeyUpdate;

        /// <summary>
        /// Frequently used versions of tls/ssl protocol.
        /// </summary>
        [ReadOnlyField] private static ArrayView<ProtocolVersion> _defaultTlsVersions = new ProtocolVersion[] { ProtocolVersion.Tls13, ProtocolVersion.Tls12 };

        /// <summary>
        /// Defines the default key exchange modes for psk.
        /// </summary>
        [ReadOnlyField] private static OneItemOrArray<PskKeyExchangeMode> _defaultKeyExchangeModes = new PskKeyExchangeMode[] { PskKeyExchangeMode.psk_dhe_ke };

        /// <summary>
        /// Minimum size of the ClientHello message.
        /// </summary>
        /// <remarks>
        /// If set, overrides that value from <see cref="LegacyTlsParameters"/>.
        /// </remarks>
        private int? _clientHelloMinSize;

        /// <summary>
        /// Initializes instance of <see cref="HandshakeSettings"/>.
        /// </summary>
        public HandshakeSettings(
            ArrayView<StandardCipherSuite> cipherSuites,
            ArrayView<ushort> rawCipherSuites,
            ArrayView<NamedGroupInfo> namedGroupsInfos,
            ArrayView<NamedGroup> namedGroups,
            ArrayView<SignatureScheme> signatureAlgorithms)
        {
            // Each of the three collections checked below must hold at least one item. The named
            // groups list is not checked here. In the overloads that build it, it is derived from
            // the named group infos, or it is itself the source of them.
            if (cipherSuites.IsEmpty)
            {
                throw new ArgumentException("Collection cannot be empty.", nameof(cipherSuites));
            }

            if (namedGroupsInfos.IsEmpty)
            {
                throw new ArgumentException("Collection cannot be empty.", nameof(namedGroupsInfos));
            }

            if (signatureAlgorithms.IsEmpty)
            {
                throw new ArgumentException("Collection cannot be empty.", nameof(signatureAlgorithms));
            }

            // The arrays are stored as given, not copied. Changes the caller makes later to the
            // underlying arrays will show through these settings.
            _cipherSuites = cipherSuites;
            _namedGroupsInfos = namedGroupsInfos;
            _namedGroups = namedGroups;
            _signatureAlgorithms = signatureAlgorithms;

            // By default the supported versions are the shared static list, ordered with TLS 1.3
            // first and then TLS 1.2.
            _protocolVersions = _defaultTlsVersions;
            _disableServerNameIndication = false;
            _connectionScopedServices = new Tls13ServicesOverrides();
            _generateKeyShares = true;
            _useEarlyData = false;
            // The starting value of post-handshake authentication comes from a feature toggle, not
            // from a fixed false.
            _allowPostHandshakeAuthentication = Tls13FeatureToggles.Handshake_EnablePostHandshakeAuth;

            _legacyTlsParameters = Optional<TlsParameters>.None;
            _pskSessionTickets = OneItemOrArray.Empty<PskSessionTicket>();
            // By default only the psk_dhe_ke mode is offered.
            _pskKeyExchangeModes = _defaultKeyExchangeModes;

            _rawCipherSuites = rawCipherSuites;
            // The record limit is independent of disposal. Its property and CreateRecordCounter
            // still work after Dispose.
            _maxRecordLimitBeforeKeyUpdate = Tls13CommonConstants.MAX_RECORDS_ALLOWED_BEFORE_KEY_UPDATE;

            _disposed = false;
        }

        /// <summary>
        /// Initializes instance of <see cref="HandshakeSettings"/>.
        /// </summary>
        public HandshakeSettings(
            ArrayView<StandardCipherSuite> cipherSuites,
            ArrayView<NamedGroupInfo> namedGroupInfos,
            ArrayView<SignatureScheme> signatureAlgorithms) :
            this(
                cipherSuites,
                cipherSuites.Select(suite => (ushort)suite).ToArray(),
                namedGroupInfos,
                namedGroupInfos.Select(info => info.NamedGroup).ToArray(),
                signatureAlgorithms)
        { }

        /// <summary>
        /// Initializes instance of <see cref="HandshakeSettings"/>.
        /// </summary>
        public HandshakeSettings(
            ArrayView<StandardCipherSuite> cipherSuites,
            ArrayView<NamedGroup> namedGroups,
            ArrayView<SignatureScheme> signatureAlgorithms) :
            this(
                cipherSuites,
                cipherSuites.Select(suite => (ushort)suite).ToArray(),
                namedGroups.Select(group => new NamedGroupInfo(group, true)).ToArray(),
                namedGroups,
                signatureAlgorithms)
        { }

        /// <summary>
        /// <see cref="_serverName"/>
        /// </summary>
        [ContractVerification(true)]
        public ServerName ServerName
        {
            get
            {
                ThrowIfDisposed();
                return _serverName;
            }

            set
            {
                ThrowIfDisposed();
                _serverName = value;
            }
        }

        /// <summary>
        /// <see cref="_protocolVersions"/>
        /// </summary>
        [ContractVerification(true)] // array bound analysis
        public OneItemOrArray<ProtocolVersion> ProtocolVersions
        {
            get
            {
                ThrowIfDisposed();
                return _protocolVersions;
            }

            set
            {
                ThrowIfDisposed();
                _protocolVersions = value;
            }
        }

        /// <summary>
        /// <see cref="_legacyTlsParameters"/>
        /// </summary>
        [ContractVerification(true)] // array bound analysis
        public Optional<TlsParameters> LegacyTlsParameters
        {
            get
            {
                ThrowIfDisposed();
                return _legacyTlsParameters;
            }

            set
            {
                ThrowIfDisposed();
                _legacyTlsParameters = value;
            }
        }

        /// <summary>
        /// <see cref="_cipherSuites"/>
        /// </summary>
        [ContractVerification(true)]
        public ArrayView<StandardCipherSuite> CipherSuites
        {
            get
            {
                ThrowIfDisposed();
                return _cipherSuites;
            }
        }

        /// <summary>
        /// <see cref="_namedGroupsInfos"/>
        /// </summary>
        [ContractVerification(true)]
        public ArrayView<NamedGroupInfo> NamedGroupInfos
        {
            get
            {
                ThrowIfDisposed();
                return _namedGroupsInfos;
            }
        }

        /// <summary>
        /// <see cref="_namedGroups"/>
        /// </summary>
        [ContractVerification(true)]
        public ArrayView<NamedGroup> NamedGroups
        {
            get
            {
                ThrowIfDisposed();
                return _namedGroups;
            }
        }

        /// <summary>
        /// <see cref="_signatureAlgorithms"/>
        /// </summary>
        [ContractVerification(true)]
        public ArrayView<SignatureScheme> SignatureAlgorithms
        {
            get
            {
                ThrowIfDisposed();
                return _signatureAlgorithms;
            }
        }

        /// <summary>
        /// <see cref="_disableServerNameIndication"/>
        /// </summary>
        [ContractVerification(true)]
        public bool DisableServerNameIndication
        {
            get
            {
                ThrowIfDisposed();
                return _disableServerNameIndication;
            }

            set
            {
                ThrowIfDisposed();
                _disableServerNameIndication = value;
            }
        }

        /// <summary>
        /// <see cref="_generateKeyShares"/>
        /// </summary>
        public bool GenerateKeyShares
        {
            get
            {
                ThrowIfDisposed();
                return _generateKeyShares;
            }

            set
            {
                ThrowIfDisposed();
                _generateKeyShares = value;
            }
        }

        /// <summary>
        /// <see cref="_useEarlyData"/>
        /// </summary>
        [ContractVerification(true)]
        public bool UseEarlyData
        {
            get
            {
                ThrowIfDisposed();
                return _useEarlyData;
            }

            set
            {
                ThrowIfDisposed();
                _useEarlyData = value;
            }
        }

        public bool AllowPostHandshakeAuthentication
        {
            get
            {
                ThrowIfDisposed();
                return _allowPostHandshakeAuthentication;
            }

            set
            {
                ThrowIfDisposed();
                _allowPostHandshakeAuthentication = value;
            }
        }

        /// <summary>
        /// <see cref="_pskSessionTickets"/>
        /// </summary>
        [ContractVerification(true)]
        public OneItemOrArray<PskSessionTicket> PskSessionTickets
        {
            get
            {
                ThrowIfDisposed();
                return _pskSessionTickets;
            }

            set
            {
                ThrowIfDisposed();
                _pskSessionTickets = value;
            }
        }

        /// <summary>
        /// <see cref="_pskKeyExchangeModes"/>
        /// </summary>
        [ContractVerification(true)]
        public OneItemOrArray<PskKeyExchangeMode> PskKeyExchangeModes
        {
            get
            {
                ThrowIfDisposed();
                return _pskKeyExchangeModes;
            }

            set
            {
                ThrowIfDisposed();
                _pskKeyExchangeModes = value;
            }
        }

        /// <summary>
        /// <see cref="_maxRecordLimitBeforeKeyUpdate"/>
        /// </summary> 
        public ulong MaxRecordLimitBeforeKeyUpdate
        {
            get
            {
                return _maxRecordLimitBeforeKeyUpdate;
            }

            set
            {
                _maxRecordLimitBeforeKeyUpdate = value;
            }
        }

        /// <summary>
        /// <see cref="_rawCipherSuites"/>
        /// </summary>
        public ArrayView<ushort> RawCipherSuites => _rawCipherSuites;

        /// <summary>
        /// Provides access to read-write service overrides used with the connection.
        /// </summary>
        /// <value>Consumer has scope of instance provided for the duration of the connection.</value>
        public Tls13ServicesOverrides ConnectionScopedServices
        {
            get
            {
                ThrowIfDisposed();
                return _connectionScopedServices;
            }
        }

        /// <summary>
        /// Whether the ClientHello message should be padded to the minimum size.
        /// </summary>
        public bool IsClientHelloPaddingRequired
        {
            get
            {
                var minSize = _clientHelloMinSize;
                // A lifted comparison with null is false. So padding is required only when an
                // explicit minimum of 0 or more was set. An explicit -1 falls through to the
                // legacy parameters.
                if (minSize > -1)
                {
                    return true;
                }

                var legacy = _legacyTlsParameters;
                if (legacy.IsSome)
                {
                    var min = legacy.UnsafeGetValue();
                    // When the legacy parameters are in use, DisableClientHelloPadding turns
                    // padding off, even if they also give a minimum size.
                    if ((min.Options & TlsOptions.DisableClientHelloPadding) != 0)
                    {
                        return false;
                    }

                    // The legacy minimum size counts only when it is 0 or more.
                    return min.ClientHelloMinSizeInBytes > -1;
                }

                return false;
            }
        }

        /// <summary>
        /// The minimum size of the ClientHello message.
        /// </summary>
        /// <remarks>
        /// If the value is lower than 0, the message can have any size lower or equal to the maximum allowed message size.
        /// </remarks>
        public int ClientHelloMinSizeInBytes
        {
            get
            {
                // A value set on this object always wins, even -1. An explicit -1 hides any
                // minimum from the legacy parameters. IsClientHelloPaddingRequired, by contrast,
                // still checks them in that case.
                if (_clientHelloMinSize.HasValue)
                {
                    return _clientHelloMinSize.Value;
                }

                var legacy = _legacyTlsParameters;
                if (!legacy.IsSome)
                {
                    return -1;
                }

                var min = legacy.UnsafeGetValue();
                return min.ClientHelloMinSizeInBytes;
            }

            set
            {
                // Any negative input is clamped to -1. For example, -50 is stored as -1, which
                // means no minimum.
                _clientHelloMinSize = Math.Max(-1, value);
            }
        }

        /// <summary>
        /// Disposes the instance.
        /// </summary>
        public void Dispose()
        {
            // Dispose can be called more than once. Only the first call releases the service
            // overrides.
            if (_disposed)
            {
                return;
            }

            Dispose(true);
            // The flag is set only after cleanup. If Dispose(true) throws, a later Dispose call
            // will try the cleanup again.
            _disposed = true;
        }

        /// <summary>
        /// Disposes the instance with option to clean-up managed resources.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            // These settings own the connection-scoped overrides and dispose of them together with
            // the settings.
            _connectionScopedServices.Dispose();
        }

        /// <summary>
        /// Checks whether the instance is disposed.
        /// </summary>
        /// <exception cref="ObjectDisposedException">Instance is disposed.</exception>
        protected virtual void ThrowIfDisposed()
        {
            if (_disposed) Tls13Tools.ThrowDisposedException(GetType());
        }

        /// <summary>
        /// Constructs instance of <see cref="RecordCounter"/>.
        /// </summary>
        /// <returns>Instance of record counter.</returns>
        public virtual RecordCounter CreateRecordCounter()
        {
            return new RecordCounter(MaxRecordLimitBeforeKeyUpdate);
        }
    }
}
