/*
 * Holds the settings and state the handshake serializers work from: offered cipher suites, named
 * groups and signature algorithms, supported versions, pre-shared keys and their exchange modes,
 * resumption state, option flags and the handshake transcript. All three constructors funnel into
 * the first; the shorter ones derive raw suite codes plus group ids or group infos from the lists
 * given. Most properties call EnsureNotDisposed before touching a field, and Dispose clears the
 * transcript once. SelectedIdentity combines a locally set value with the one held in the
 * resumption state.
 */
using System;
using System.Linq;
using Rebex.Net.Tls13;

namespace ISNP.Serialization
{
    internal class HandshakeSerializerStatus : IDisposable
    {
        private bool disposed;
        private Cookie omni;
        private ValueList<TlsVersion> supportedVersions;
        private HandshakeTranscript transcript;
        private readonly ArrayView<StandardCipherSuite> cipherSuites;
        private readonly ArrayView<NamedGroupInfo> namedGroupsInfos;
        private readonly ArrayView<NamedGroupId> namedGroups;
        private readonly ArrayView<SignatureAlgorithm> signatureAlgorithms;
        private bool isClient;
        private bool preferServerPriorities;
        private bool inStateless;
        /// <summary>
        /// Starts from HandshakeDefaults.AllowLegacyOption0xFF and is exposed as
        /// ServerAllowsLegacyOption0xFF.
        /// </summary>
        private bool tls12KeepalivedLegacySessionIdOn0xFF;
        private Optional<ResumptionState> resumption;
        private ValueList<PreSharedKey> preSharedKeys;
        private ValueList<PskKeyExchangeMode> pskKeyExchangeModes;
        private readonly ArrayView<ushort> rawCipherSuites;
        private ulong options;
        /// <summary>
        /// Null until SelectedIdentity is set; while null, the resumption state's identity is used
        /// instead.
        /// </summary>
        private int? selectedIdentity;

        public HandshakeSerializerStatus(ArrayView<StandardCipherSuite> cipherSuites,
            ArrayView<ushort> rawCipherSuites, ArrayView<NamedGroupInfo> namedGroupsInfos,
            ArrayView<NamedGroupId> namedGroups, ArrayView<SignatureAlgorithm> signatureAlgorithms)
        {
            // Only cipherSuites, namedGroupsInfos and signatureAlgorithms are checked for
            // emptiness; namedGroups and rawCipherSuites are stored as given.
            if (cipherSuites.IsEmpty)
                throw new ArgumentException("Empty collection, nothing to serialize.", nameof(cipherSuites));

            if (namedGroupsInfos.IsEmpty)
                throw new ArgumentException("Empty collection, nothing to serialize.", nameof(namedGroupsInfos));

            if (signatureAlgorithms.IsEmpty)
                throw new ArgumentException("Empty collection, nothing to serialize.",
                    nameof(signatureAlgorithms));

            this.cipherSuites = cipherSuites;
            this.namedGroupsInfos = namedGroupsInfos;
            this.namedGroups = namedGroups;
            this.signatureAlgorithms = signatureAlgorithms;
            this.supportedVersions = (ValueList<TlsVersion>)DefaultSupportedVersions;
            // New instances start on the server side, prefer server priorities, are not stateless
            // and have no resumption state or pre-shared keys.
            this.isClient = false;
            this.transcript = new HandshakeTranscript();
            this.preferServerPriorities = true;
            this.inStateless = false;
            this.tls12KeepalivedLegacySessionIdOn0xFF = HandshakeDefaults.AllowLegacyOption0xFF;
            this.resumption = Optional<ResumptionState>.None;
            this.preSharedKeys = CollectionHelper.Empty<PreSharedKey>();
            this.pskKeyExchangeModes = DefaultPskKeyExchangeModes;
            this.rawCipherSuites = rawCipherSuites;
            this.options = HandshakeOptionFlags.Default;
            this.disposed = false;
        }

        /// <summary>
        /// Derives the raw two-byte suite codes by casting each suite, and the group ids from the
        /// infos, keeping the input order in both lists.
        /// </summary>
        public HandshakeSerializerStatus(ArrayView<StandardCipherSuite> cipherSuites,
            ArrayView<NamedGroupInfo> namedGroupInfos, ArrayView<SignatureAlgorithm> signatureAlgorithms
            ) : this(cipherSuites,
            (ArrayView<ushort>)cipherSuites.Select(x => (ushort)x).ToArray(), namedGroupInfos,
            (ArrayView<NamedGroupId>)namedGroupInfos.Select(x => x.Id).ToArray(), signatureAlgorithms)
        {
        }

        /// <summary>
        /// The reverse case: each group id becomes a NamedGroupInfo built with true as its second
        /// argument, and the raw codes again come from casting the suites.
        /// </summary>
        public HandshakeSerializerStatus(ArrayView<StandardCipherSuite> cipherSuites,
            ArrayView<NamedGroupId> namedGroups, ArrayView<SignatureAlgorithm> signatureAlgorithms
        ) : this(cipherSuites, (ArrayView<ushort>)cipherSuites.Select(x => (ushort)x).ToArray(), 
            (ArrayView<NamedGroupInfo>)namedGroups.Select(x => new NamedGroupInfo(x, true)).ToArray(), namedGroups, signatureAlgorithms)
        {
        }

        public Cookie Omni
        {
            get
            {
                EnsureNotDisposed();
                return this.omni;
            }
            set
            {
                EnsureNotDisposed();
                this.omni = value;
            }
        }

        /// <summary>
        /// Gets or sets supported TLS versions.
        /// </summary>
        public ValueList<TlsVersion> SupportedVersions
        {
            get
            {
                EnsureNotDisposed();
                return this.supportedVersions;
            }
            set
            {
                EnsureNotDisposed();
                this.supportedVersions = value;
            }
        }

        public Optional<ResumptionState> Resumption
        {
            get
            {
                EnsureNotDisposed();
                return this.resumption;
            }
            set
            {
                EnsureNotDisposed();
                this.resumption = value;
            }
        }

        /// <summary>
        /// The lists fixed at construction have getters only and cannot be replaced afterwards.
        /// </summary>
        public ArrayView<StandardCipherSuite> CipherSuites
        {
            get
            {
                EnsureNotDisposed();
                return this.cipherSuites;
            }
        }

        public ArrayView<NamedGroupInfo> NamedGroupsInfos
        {
            get
            {
                EnsureNotDisposed();
                return this.namedGroupsInfos;
            }
        }

        public ArrayView<NamedGroupId> NamedGroups
        {
            get
            {
                EnsureNotDisposed();
                return this.namedGroups;
            }
        }

        public ArrayView<SignatureAlgorithm> SignatureAlgorithms
        {
            get
            {
                EnsureNotDisposed();
                return this.signatureAlgorithms;
            }
        }

        public bool IsClient
        {
            get
            {
                EnsureNotDisposed();
                return this.isClient;
            }
            set
            {
                EnsureNotDisposed();
                this.isClient = value;
            }
        }

        public bool PreferServerPriorities
        {
            get
            {
                EnsureNotDisposed();
                return this.preferServerPriorities;
            }
            set
            {
                EnsureNotDisposed();
                this.preferServerPriorities = value;
            }
        }

        public bool IsStateless 
        { 
            get
            {
                EnsureNotDisposed();
                return this.inStateless;
            }
            set
            {
                EnsureNotDisposed();
                this.inStateless = value;
            }
        }

        public bool ServerAllowsLegacyOption0xFF
        {
            get
            {
                EnsureNotDisposed();
                return this.tls12KeepalivedLegacySessionIdOn0xFF;
            }
            set
            {
                EnsureNotDisposed();
                this.tls12KeepalivedLegacySessionIdOn0xFF = value;
            }
        }

        public ValueList<PreSharedKey> PreSharedKeys
        {
            get
            {
                EnsureNotDisposed();
                return this.preSharedKeys;
            }
            set
            {
                EnsureNotDisposed();
                this.preSharedKeys = value;
            }
        }

        public ValueList<PskKeyExchangeMode> PskKeyExchangeModes
        {
            get
            {
                EnsureNotDisposed();
                return this.pskKeyExchangeModes;
            }
            set
            {
                EnsureNotDisposed();
                this.pskKeyExchangeModes = value;
            }
        }

        /// <summary>
        /// Unlike most properties here, Options and RawCipherSuites skip the disposed check and
        /// stay usable after Dispose.
        /// </summary>
        public ulong Options
        {
            get => this.options;
            set => this.options = value;
        }

        public ArrayView<ushort> RawCipherSuites => this.rawCipherSuites;

        /// <summary>
        /// The transcript is created in the constructor and never replaced, only cleared by
        /// Dispose.
        /// </summary>
        public HandshakeTranscript Transcript
        {
            get
            {
                EnsureNotDisposed();
                return this.transcript;
            }
        }

        public bool HasSelectedIdentity
        {
            get
            {
                // A value set here, even -1, takes precedence; a null selectedIdentity falls
                // through to the resumption state.
                if (this.selectedIdentity.HasValue) return this.selectedIdentity.Value > -1;
                // For example, with no local value and a resumption identity of 0 this returns
                // true, while a resumption identity of -1 gives false.
                if (this.resumption.HasValue) return this.resumption.GetValue().SelectedIdentity > -1;
                return false;
            }
        }

        public int SelectedIdentity
        {
            get
            {
                // Lookup order is the local value, then the resumption state, then -1 when neither
                // exists.
                if (this.selectedIdentity.HasValue) return this.selectedIdentity.Value;
                if (!this.resumption.HasValue) return -1;
                return this.resumption.GetValue().SelectedIdentity;
            }
            // Values below -1 are clamped, so setting -5 stores -1; that makes HasSelectedIdentity
            // false and also hides any resumption identity.
            set => this.selectedIdentity = Math.Max(-1, value);
        }

        public void Dispose()
        {
            // A second call returns at once, so the transcript is cleared only once.
            if (this.disposed) return;
            // The flag is set only after DisposeManaged runs, so the guarded properties stay
            // accessible while cleanup is in progress.
            this.DisposeManaged(true);
            this.disposed = true;
        }

        /// <summary>
        /// Dispose Core Function. Overridable.
        /// </summary>
        /// <param name="disposing">true if the call comes from Dispose().</param>
        protected virtual void DisposeManaged(bool disposing)
        {
            if (!disposing) return;
            // With disposing false nothing is cleared.
            this.transcript.Clear();
        }

        protected virtual void EnsureNotDisposed()
        {
            // GetType() gives the runtime type, so the report names a derived class when there is
            // one.
            if (this.disposed) Assert.ObjectDisposed(GetType());
        }

        public virtual HandshakeOptionSet GetOptions()
        {
            // Builds a new HandshakeOptionSet from the current flag value on each call, so later
            // changes to Options do not reach a result already returned.
            return new HandshakeOptionSet(this.Options);
        }

        /// <summary>
        /// Static defaults used by the constructor: TLS 1.3 listed before TLS 1.2, and PskDheKe as
        /// the only key exchange mode.
        /// </summary>
        private static readonly ArrayView<TlsVersion> DefaultSupportedVersions =
            (ArrayView<TlsVersion>)new[] { TlsVersion.Tls13, TlsVersion.Tls12 };

        private static readonly ValueList<PskKeyExchangeMode> DefaultPskKeyExchangeModes =
            (ValueList<PskKeyExchangeMode>)new[] { PskKeyExchangeMode.PskDheKe };
    }
}
