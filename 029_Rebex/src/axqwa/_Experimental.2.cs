/*
 * Holds client-side TLS 1.3 building blocks: fixed protocol strings and HKDF labels, a client
 * configuration object, a per-group key store, and readers and writers for Certificate,
 * CertificateRequest, CertificateVerify and ClientHello messages. Each deserializer reads its
 * fields from a ydnkw source in wire order and hands the trailing extensions block to the base
 * class's agrgk. Each serializer writes the same fields in the same order to an ahifc target and
 * leaves the extensions to the base class's lhowj. The configuration combines values set on it
 * directly with an optional TlsParameters value, which decides padding and OCSP stapling when
 * present. Most configuration and key-store members refuse to work once the object has been
 * disposed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using Rebex.Security.Cryptography;
using axqwa;

namespace axqwa
{
    /// <summary>
    /// Base handler whose Process always throws InvalidOperationException, so any usable handler
    /// must override it.
    /// </summary>
    internal class CustomMessageHandler : yyhco
    {
        private const string SpecificImplementationRequired = "Specific implementation required.";

        public virtual void Process(vhqmg message)
        {
            throw new InvalidOperationException(SpecificImplementationRequired);
        }
    }

    /// <summary>
    /// Protocol strings, sizes and precomputed HKDF labels for the TLS 1.3 key schedule and the
    /// downgrade and HelloRetryRequest checks.
    /// </summary>
    internal static class Tls13Constants
    {
        #region Reserved

        public const string InvalidExtensionMessage = "Invalid (uninitialized) extension.";

        #endregion

        #region VersionCompatibility

        /// <summary>
        /// Message text for the rule that one handshake message may not be split across a change of
        /// traffic keys.
        /// </summary>
        public const string HandshakeSpansKeyChangeMessage = "Handshake messages MUST NOT span key changes.";

        #endregion

        #region Cryptographic Computations

        /// <summary>
        /// Both the random field and the legacy session id are 32 bytes at most;
        /// ClientHelloDeserializer reads the random as a literal 32 rather than using this
        /// constant.
        /// </summary>
        public const int RandomLength = 32;
        public const int MaxLegacySessionIdLength = 32;

        #endregion

        #region HandshakeProtocol.Extensions.PskKeyExchangeMode

        public const byte PskKeyExchangeModeValue = 0;

        #endregion

        #region ServerHelloDowngradeType

        /// <summary>
        /// Small codes that tell apart the two downgrade cases; the byte sequences for each case
        /// are the sentinel arrays further down.
        /// </summary>
        public const byte DowngradeTls12 = 0;
        public const byte DowngradeTls11 = 1;

        #endregion

        #region SslClientHelloRetryCookieExtension

        /// <summary>
        /// Hashed once with SHA-256 to build HelloRetryRequestRandom.
        /// </summary>
        public const string HelloRetryRequestText = "HelloRetryRequest";

        #endregion

        #region

        // https://datatracker.ietf.org/doc/html/rfc8446#section-7.1

        public const string LabelPrefix = "tls13 ";

        // Early data keys

        public const string ClientEarlyTraffic = "c e traffic";

        // Handshake keys

        public const string ClientHandshakeTraffic = "c hs traffic";
        /// <summary>
        /// Each label string is appended to LabelPrefix when its HkdfLabel is built, for example
        /// "tls13 " + "s hs traffic" gives "tls13 s hs traffic".
        /// </summary>
        public const string ServerHandshakeTraffic = "s hs traffic";

        // Application traffic keys

        public const string ClientApplicationTraffic = "c ap traffic";
        public const string ServerApplicationTraffic = "s ap traffic";

        /// <summary>
        /// Used to derive the next generation of application traffic secrets during a key update.
        /// </summary>
        public const string TrafficUpdate = "traffic upd";

        /// <summary>
        /// Label for the "derived" step that links one stage of the key schedule to the next.
        /// </summary>
        public const string Derived = "derived";
        public const string Key = "key";
        public const string Iv = "iv";

        /// <summary>
        /// Label for deriving the key that computes Finished verify data.
        /// </summary>
        public const string Finished = "finished";

        public const string ResumptionBinder = "res binder";
        public const string ResumptionMaster = "res master";
        public const string Resumption = "resumption";

        /// <summary>
        /// Eight-byte sentinels for the two downgrade cases; they differ only in their last byte, 1
        /// for the TLS 1.2 case and 0 for the TLS 1.1 case.
        /// </summary>
        public static readonly byte[] Tls12DowngradeSentinel = new byte[] { (byte)'D', (byte)'O', (byte)'W', (byte)'N', (byte)'G', (byte)'R', (byte)'D', (byte)1 };
        public static readonly byte[] Tls11DowngradeSentinel = new byte[] { (byte)'D', (byte)'O', (byte)'W', (byte)'N', (byte)'G', (byte)'R', (byte)'D', (byte)0 };

        /// <summary>
        /// SHA-256 of the ASCII bytes of "HelloRetryRequest", computed once when the class is first
        /// used, which makes it 32 bytes long, the same as RandomLength.
        /// </summary>
        public static readonly byte[] HelloRetryRequestRandom = Rebex.Security.Cryptography.HashingAlgorithm.ComputeHash(
            HashingAlgorithmId.SHA256, System.Text.Encoding.ASCII.GetBytes(HelloRetryRequestText));

        // https://datatracker.ietf.org/doc/html/rfc8446#section-7.1

        [mnult] private static HkdfLabel _clientEarlyTrafficLabel = new HkdfLabel(LabelPrefix + ClientEarlyTraffic);

        /// <summary>
        /// Each label is built once, in static-initializer order, from LabelPrefix plus its name,
        /// so the ASCII encoding inside HkdfLabel runs once per label and not once per derivation.
        /// </summary>
        [mnult] private static HkdfLabel _clientHandshakeTrafficLabel = new HkdfLabel(LabelPrefix + ClientHandshakeTraffic);
        [mnult] private static HkdfLabel _serverHandshakeTrafficLabel = new HkdfLabel(LabelPrefix + ServerHandshakeTraffic);

        [mnult] private static HkdfLabel _clientApplicationTrafficLabel = new HkdfLabel(LabelPrefix + ClientApplicationTraffic);
        [mnult] private static HkdfLabel _serverApplicationTrafficLabel = new HkdfLabel(LabelPrefix + ServerApplicationTraffic);

        [mnult] private static HkdfLabel _trafficUpdateLabel = new HkdfLabel(LabelPrefix + TrafficUpdate);

        [mnult] private static HkdfLabel _derivedLabel = new HkdfLabel(LabelPrefix + Derived);

        [mnult] private static HkdfLabel _keyLabel = new HkdfLabel(LabelPrefix + Key);
        [mnult] private static HkdfLabel _ivLabel = new HkdfLabel(LabelPrefix + Iv);

        [mnult] private static HkdfLabel _finishedLabel = new HkdfLabel(LabelPrefix + Finished);

        [mnult] private static HkdfLabel _resumptionBinderLabel = new HkdfLabel(LabelPrefix + ResumptionBinder);
        [mnult] private static HkdfLabel _resumptionMasterLabel = new HkdfLabel(LabelPrefix + ResumptionMaster);
        [mnult] private static HkdfLabel _resumptionLabel = new HkdfLabel(LabelPrefix + Resumption);

        #endregion

        /// <summary>
        /// Read-only properties that expose the cached labels; HkdfLabel is a struct, so each read
        /// returns a copy of the same valid value.
        /// </summary>
        public static HkdfLabel ClientEarlyTrafficLabel { get => _clientEarlyTrafficLabel; }

        public static HkdfLabel ClientHandshakeTrafficLabel { get => _clientHandshakeTrafficLabel; }

        public static HkdfLabel ServerHandshakeTrafficLabel { get => _serverHandshakeTrafficLabel; }

        public static HkdfLabel ClientApplicationTrafficLabel { get => _clientApplicationTrafficLabel; }

        public static HkdfLabel ServerApplicationTrafficLabel { get => _serverApplicationTrafficLabel; }

        public static HkdfLabel TrafficUpdateLabel { get => _trafficUpdateLabel; }

        public static HkdfLabel DerivedLabel { get => _derivedLabel; }

        public static HkdfLabel KeyLabel { get => _keyLabel; }

        public static HkdfLabel IvLabel { get => _ivLabel; }

        public static HkdfLabel FinishedLabel { get => _finishedLabel; }

        public static HkdfLabel ResumptionBinderLabel { get => _resumptionBinderLabel; }

        public static HkdfLabel ResumptionMasterLabel { get => _resumptionMasterLabel; }

        public static HkdfLabel ResumptionLabel { get => _resumptionLabel; }
    }

    /// <summary>
    /// Client handshake settings. The cipher-suite, group and signature lists are fixed when the
    /// object is built, and the remaining options start from defaults set in the constructor and
    /// can be changed through properties.
    /// </summary>
    internal class Tls13ClientConfiguration : IDisposable
    {
        /// <summary>
        /// Set after the first Dispose call. Every guarded member checks it through
        /// ThrowIfDisposed.
        /// </summary>
        private bool _disposed;

        private xnmmd _extensionsBuilder;
        private agoon<wqcdh> _supportedVersions;
        [mnult]
        private yaust _certificateValidator;

        [mnult]
        private cvgth<Rebex.Net.Tls13.StandardCipherSuite> _cipherSuites;
        [mnult]
        private cvgth<acgla> _namedGroupsInfos;
        /// <summary>
        /// Kept beside _namedGroupsInfos because the convenience constructors derive one list from
        /// the other.
        /// </summary>
        private readonly cvgth<fsmnz> _namedGroups;
        [mnult]
        private cvgth<algat> _signatureAlgorithms;

        private ugmod<Rebex.Net.TlsParameters> _parameters;
        private agoon<gjumy> _features;
        private agoon<Rebex.Net.Tls13.HandshakeProtocol.Extensions.PskKeyExchangeMode> _pskKeyExchangeModes;
        [mnult]
        private cvgth<ushort> _cipherSuiteCodes;
        /// <summary>
        /// Seed handed to every hwisp made by CreateNonce.
        /// </summary>
        private ulong _nonceSeed;

        /// <summary>
        /// Null means padding was never set on this object, so PaddingEnabled and PaddingLength
        /// fall back to _parameters; once set, the value is always -1 or more.
        /// </summary>
        private System.Nullable<int> _paddingLength;
        private bool _postHandshakeAuth;
        private bool _compatibilityMode;
        private bool _earlyData;
        private bool _sessionResumption;
        private bool _staplingRequest;

        /// <summary>
        /// Shared default arrays. They are assigned into each new instance as they are, not copied.
        /// </summary>
        [mnult]
        private static cvgth<wqcdh> DefaultSupportedVersions = new wqcdh[] { wqcdh.muqxz, wqcdh.miqko };

        [mnult]
        private static agoon<Rebex.Net.Tls13.HandshakeProtocol.Extensions.PskKeyExchangeMode> DefaultPskKeyExchangeModes =
            new Rebex.Net.Tls13.HandshakeProtocol.Extensions.PskKeyExchangeMode[] { Rebex.Net.Tls13.HandshakeProtocol.Extensions.PskKeyExchangeMode.psk_dhe_ke };

        /// <summary>
        /// Main constructor. It rejects cipherSuites, namedGroupsInfos and signatureAlgorithms as
        /// empty when their fezlr flag is set; versions and namedGroups are stored without this
        /// check.
        /// </summary>
        public Tls13ClientConfiguration(
            cvgth<Rebex.Net.Tls13.StandardCipherSuite> cipherSuites,
            cvgth<ushort> versions,
            cvgth<acgla> namedGroupsInfos,
            cvgth<fsmnz> namedGroups,
            cvgth<algat> signatureAlgorithms)
        {
            if (cipherSuites.fezlr)
            {
                throw new System.ArgumentException(
                    $"Collection cannot be empty.", nameof(cipherSuites));
            }

            if (namedGroupsInfos.fezlr)
            {
                throw new System.ArgumentException(
                    $"Collection cannot be empty.", nameof(namedGroupsInfos));
            }

            if (signatureAlgorithms.fezlr)
            {
                throw new System.ArgumentException(
                    $"Collection cannot be empty.", nameof(signatureAlgorithms));
            }

            this._cipherSuites = cipherSuites;
            this._namedGroupsInfos = namedGroupsInfos;
            this._namedGroups = namedGroups;
            this._signatureAlgorithms = signatureAlgorithms;

            #region Default configuration

            // Default settings: compatibility mode on, post-handshake auth, early data and
            // stapling off, no TlsParameters, an empty feature list, and a PSK exchange mode of
            // psk_dhe_ke.
            this._supportedVersions = (agoon<wqcdh>)DefaultSupportedVersions;
            this._postHandshakeAuth = false;
            this._certificateValidator = new yaust();
            this._compatibilityMode = true;
            this._earlyData = false;
            this._sessionResumption = rjauo.epjjk;
            this._parameters = ugmod<Rebex.Net.TlsParameters>.jjkjs;
            this._features = ldpxn.igotl<gjumy>();

            this._pskKeyExchangeModes = DefaultPskKeyExchangeModes;

            // The second constructor argument becomes CipherSuiteCodes, so the convenience
            // constructors pass the numeric codes of cipherSuites here.
            this._cipherSuiteCodes = versions;
            this._nonceSeed = vmjob.eqqnf;

            this._staplingRequest = false;
            this._disposed = false;

            #endregion
        }

        /// <summary>
        /// Derives the numeric suite codes by casting each suite to ushort, and derives the bare
        /// group list from the xfllj of each group info.
        /// </summary>
        public Tls13ClientConfiguration(
            cvgth<Rebex.Net.Tls13.StandardCipherSuite> cipherSuites,
            cvgth<acgla> namedGroupsInfos,
            cvgth<algat> signatureAlgorithms)
        : this(
            cipherSuites,
            cipherSuites.Select(x => (ushort)x).ToArray(),
            namedGroupsInfos,
            namedGroupsInfos.Select(x => x.xfllj).ToArray(),
            signatureAlgorithms)
        {
        }

        /// <summary>
        /// Derives the suite codes the same way, and wraps each named group in an acgla built with
        /// true as its second argument.
        /// </summary>
        public Tls13ClientConfiguration(
            cvgth<Rebex.Net.Tls13.StandardCipherSuite> cipherSuites,
            cvgth<fsmnz> namedGroups,
            cvgth<algat> signatureAlgorithms)
        : this(
            cipherSuites,
            cipherSuites.Select(x => (ushort)x).ToArray(),
            namedGroups.Select(x => new acgla(x, true)).ToArray(),
            namedGroups,
            signatureAlgorithms)
        {
        }

        #region Configuration

        public xnmmd ExtensionsBuilder
        {
            get
            {
                this.ThrowIfDisposed();
                return this._extensionsBuilder;
            }

            set
            {
                this.ThrowIfDisposed();
                this._extensionsBuilder = value;
            }
        }

        /// <summary>
        /// Starts as the shared DefaultSupportedVersions array, cast to agoon.
        /// </summary>
        public agoon<wqcdh> SupportedVersions
        {
            get
            {
                this.ThrowIfDisposed();
                return this._supportedVersions;
            }

            set
            {
                this.ThrowIfDisposed();
                this._supportedVersions = value;
            }
        }

        public ugmod<Rebex.Net.TlsParameters> Parameters
        {
            get
            {
                this.ThrowIfDisposed();
                return this._parameters;
            }

            set
            {
                this.ThrowIfDisposed();
                this._parameters = value;
            }
        }

        public cvgth<Rebex.Net.Tls13.StandardCipherSuite> CipherSuites
        {
            get
            {
                this.ThrowIfDisposed();
                return this._cipherSuites;
            }
        }

        public cvgth<acgla> NamedGroupsInfos
        {
            get
            {
                this.ThrowIfDisposed();
                return this._namedGroupsInfos;
            }
        }

        public cvgth<fsmnz> NamedGroups
        {
            get
            {
                this.ThrowIfDisposed();
                return this._namedGroups;
            }
        }

        public cvgth<algat> SignatureAlgorithms
        {
            get
            {
                this.ThrowIfDisposed();
                return this._signatureAlgorithms;
            }
        }

        public bool PostHandshakeAuth
        {
            get
            {
                this.ThrowIfDisposed();
                return this._postHandshakeAuth;
            }

            set
            {
                this.ThrowIfDisposed();
                this._postHandshakeAuth = value;
            }
        }

        public bool CompatibilityMode
        {
            get
            {
                this.ThrowIfDisposed();
                return this._compatibilityMode;
            }

            set
            {
                this.ThrowIfDisposed();
                this._compatibilityMode = value;
            }
        }

        public bool EarlyData
        {
            get
            {
                this.ThrowIfDisposed();
                return this._earlyData;
            }

            set
            {
                this.ThrowIfDisposed();
                this._earlyData = value;
            }
        }

        public bool SessionResumption
        {
            get
            {
                this.ThrowIfDisposed();
                return this._sessionResumption;
            }

            set
            {
                this.ThrowIfDisposed();
                this._sessionResumption = value;
            }
        }

        public agoon<gjumy> Features
        {
            get
            {
                this.ThrowIfDisposed();
                return this._features;
            }

            set
            {
                this.ThrowIfDisposed();
                this._features = value;
            }
        }

        public agoon<Rebex.Net.Tls13.HandshakeProtocol.Extensions.PskKeyExchangeMode> PskKeyExchangeModes
        {
            get
            {
                this.ThrowIfDisposed();
                return this._pskKeyExchangeModes;
            }
            set
            {
                this.ThrowIfDisposed();
                this._pskKeyExchangeModes = value;
            }
        }

        /// <summary>
        /// Unlike most members here, NonceSeed and CipherSuiteCodes skip ThrowIfDisposed and still
        /// work after Dispose.
        /// </summary>
        public ulong NonceSeed
        {
            get => this._nonceSeed;
            set => this._nonceSeed = value;
        }

        public cvgth<ushort> CipherSuiteCodes => this._cipherSuiteCodes;

        public yaust CertificateValidator
        {
            get
            {
                this.ThrowIfDisposed();
                return this._certificateValidator;
            }
        }

        /// <summary>
        /// A padding length set directly wins when it is 0 or more. Otherwise the TlsParameters
        /// decide: DisableClientHelloPadding turns padding off, and if that flag is absent their
        /// tvojt must be above -1. With no parameters, padding is off.
        /// </summary>
        public bool PaddingEnabled
        {
            get
            {
                // https://datatracker.ietf.org/doc/html/rfc7685

                var p = this._paddingLength;
                // A stored -1 does not turn padding off; it falls through to the parameter check.
                // For example, setting PaddingLength to -1 while the parameters carry tvojt 100
                // still gives true.
                if (p != null && p > -1)
                {
                    return true;
                }

                if (this._parameters.kagvq)
                {
                    var parameters = this._parameters.sezgt();
                    if (parameters.Options.HasFlag(Rebex.Net.TlsOptions.DisableClientHelloPadding))
                    {
                        // https://datatracker.ietf.org/doc/html/rfc7685
                        return false;
                    }

                    var paddingLength = parameters.tvojt;

                    return paddingLength > -1;
                }

                return false;
            }
        }

        /// <summary>
        /// Returns a directly set value first, even -1; otherwise -1 when there are no parameters,
        /// else the parameters' tvojt. This getter does not look at DisableClientHelloPadding, so
        /// callers should check PaddingEnabled first.
        /// </summary>
        public int PaddingLength
        {
            get
            {
                // https://datatracker.ietf.org/doc/html/rfc7685

                if (this._paddingLength != null)
                {
                    return (int)this._paddingLength;
                }

                if (this._parameters.kagvq == false)
                {
                    return -1;
                }

                var parameters = this._parameters.sezgt();

                return parameters.tvojt;
            }

            // Clamps to at least -1, so setting -5 stores -1.
            set => this._paddingLength = Math.Max(-1, value);
        }

        /// <summary>
        /// When TlsParameters are present, their SendOcspStatusRequest decides, and a value
        /// assigned through this setter is ignored until the parameters are cleared.
        /// </summary>
        public bool StaplingRequest
        {
            get
            {
                this.ThrowIfDisposed();

                // https://datatracker.ietf.org/doc/html/rfc6066#section-8

                if (this._parameters.kagvq)
                {
                    return this._parameters.sezgt().SendOcspStatusRequest;
                }
                return this._staplingRequest;
            }
            set
            {
                this.ThrowIfDisposed();
                this._staplingRequest = value;
            }
        }

        /// <summary>
        /// Returns the parameters' prlfd wrapped in ugmod when cngzg is false and prlfd is not
        /// null, otherwise the empty jjkjs value. It does not check for disposal.
        /// </summary>
        public ugmod<uctcp> CustomValidator
        {
            get
            {
                if (this._parameters.cngzg == false && this._parameters.sezgt().prlfd != null)
                {
                    return new ugmod<uctcp>(this._parameters.sezgt().prlfd);
                }
                return ugmod<uctcp>.jjkjs;
            }
        }
        #endregion

        #region IDisposable

        /// <summary>
        /// Repeat calls return at once, so the validator is released only once.
        /// </summary>
        public void Dispose()
        {
            if (this._disposed)
            {
                return;
            }

            this.Dispose(true);

            this._disposed = true;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // When the parameters supply prlfd, the validator's emnjy is reset to jjkjs before
                // trmxt is called on the validator.
                if (this._parameters.kagvq && this._parameters.sezgt().prlfd != null)
                {
                    this._certificateValidator.emnjy = ugmod<jkefm>.jjkjs;
                }
                this._certificateValidator.trmxt();
            }
        }
        #endregion

        /// <summary>
        /// Hands the runtime type to izgcz.cdzli, so derived classes are reported under their own
        /// name.
        /// </summary>
        protected virtual void ThrowIfDisposed()
        {
            if (this._disposed)
            {
                izgcz.cdzli(this.GetType());
            }
        }

        /// <summary>
        /// Every call builds a new hwisp from the current NonceSeed.
        /// </summary>
        public virtual hwisp CreateNonce()
        {
            return new hwisp(this.NonceSeed);
        }
    }

    /// <summary>
    /// Holds at most one tnktn per named group, keyed by the entry's qvucc, and owns the entries:
    /// Clear and Dispose dispose every stored entry.
    /// </summary>
    internal class NamedGroupKeyStore
    {
        #region Variables

        private readonly System.Collections.Generic.IDictionary<fsmnz, tnktn> _keys;
        private bool _disposed;
        #endregion

        #region Constructors and Destructors
        public NamedGroupKeyStore()
        {
            this._keys = new System.Collections.Generic.Dictionary<fsmnz, tnktn>();
        }
        #endregion

        #region Properties

        public System.Collections.Generic.IEnumerable<tnktn> Keys
        {
            get
            {
                this.ThrowIfDisposed();
                return this._keys.Values;
            }
        }

        #endregion

        /// <summary>
        /// Null is rejected, and a second entry for the same group makes Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        public void Add(tnktn keysForNamedGroup)
        {
            this.ThrowIfDisposed();

            if (keysForNamedGroup == null) { throw new System.ArgumentNullException(nameof(keysForNamedGroup)); }
            this._keys.Add(keysForNamedGroup.qvucc, keysForNamedGroup);
        }

        /// <summary>
        /// Returns null when no entry exists for the group, instead of throwing.
        /// </summary>
        public tnktn Get(fsmnz group)
        {
            this.ThrowIfDisposed();

            this._keys.TryGetValue(group, out var value);
            return value;
        }

        public bool Contains(fsmnz group)
        {
            this.ThrowIfDisposed();
            return this._keys.ContainsKey(group);
        }

        /// <summary>
        /// Each entry is disposed before the dictionary is emptied, so a Get afterwards finds
        /// nothing.
        /// </summary>
        public void Clear()
        {
            this.ThrowIfDisposed();

            foreach (var item in this._keys)
            {
                item.Value.Dispose();
            }
            this._keys.Clear();
        }

        /// <summary>
        /// _disposed is set only after Clear has run, because Clear itself calls ThrowIfDisposed.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            this._disposed = true;
        }

        protected virtual void ThrowIfDisposed()
        {
            if (this._disposed)
            {
                izgcz.cdzli(this.GetType());
            }
        }

        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Clear();
            }
        }
    }

    /// <summary>
    /// Reads a TLS 1.3 Certificate message: a request context, then a length-prefixed list of
    /// entries, each holding certificate bytes and its own extensions.
    /// </summary>
    internal class CertificateDeserializer : ypjvh<mjpdy>
    {
        private const string InvalidEntryLengthMessage = "Deserializer - invalid length of the certificate entry.";

        public CertificateDeserializer(fnmna context, qqdhy options)
            : base(context, options)
        { }

        protected override mjpdy texbz(
            ydnkw source,
            luhlq header)
        {
            #region CertificateList

            // The request context comes first, as a length read by hjvmp followed by that many
            // bytes.
            var requestContextSize = source.hjvmp();

            var requestContextValue = source.ziawk(requestContextSize);

            // Total byte length of the entry list, read by pcscl.scrxb, which the loop counts
            // against as it goes.
            var certificateEntryvectorSize = (int)pcscl.scrxb(source);

            #region vector<pcizn>

            // readSize counts the bytes used by entries so far. Each field's size is added before
            // or just after the field is read, so an entry that runs past the list length throws
            // Tls13SyntaxException.
            int readSize = 0;

            var entries = ucsqt.jvdpu<pcizn>(0x08);

            while (readSize < certificateEntryvectorSize)
            {
                // Accounts for the three-byte certificate length field. For example, a list length
                // of 10 holding one entry with 3 data bytes and no extensions reaches 3, 6 and 8;
                // the next pass reaches 11, which is over 10, and throws.
                readSize += sizeof(byte) * 3;
                if (readSize > certificateEntryvectorSize) { throw new Rebex.Net.Tls13.Tls13SyntaxException(InvalidEntryLengthMessage); }

                // "ASN.1Cert<1..2^24-1>;"
                var certificateDataSize = pcscl.scrxb(source);

                readSize += (int)certificateDataSize;
                if (readSize > certificateEntryvectorSize) { throw new Rebex.Net.Tls13.Tls13SyntaxException(InvalidEntryLengthMessage); }

                cvgth<byte> certificateData = source.ziawk((int)certificateDataSize);

                readSize += sizeof(ushort);

                // The extensions length is read only to check the bound; the source position is
                // then moved back by two bytes so that agrgk reads the length again itself.
                var certificateEntryvectorSlotSize = source.klijn();
                readSize += certificateEntryvectorSlotSize;
                if (readSize > certificateEntryvectorSize)
                {
                    throw new Rebex.Net.Tls13.Tls13SyntaxException(InvalidEntryLengthMessage);
                }
                source.vwhko -= sizeof(ushort);

                #region Extension extensions<0..2^16-1>;

                var extensions = agrgk(source, header);

                #endregion

                // Each entry is built from the certificate bytes and the parsed extensions, with
                // hqetc.bxtzr and an empty ikpqp vector as its other two values.
                pcizn entry = new pcizn(hqetc.bxtzr, cvgth<byte>.ikpqp, certificateData, extensions);

                entries.vmavg(entry);
            }

            // rjauo.pxdyx chooses whether the array comes from iawcm or from qmjdc.
            pcizn[] certificateEntries = rjauo.pxdyx ? entries.iawcm() : entries.qmjdc();

            #endregion

            return new mjpdy(header, requestContextValue, certificateEntries);

            #endregion
        }
    }

    internal class CertificateRequestDeserializer : ypjvh<fyonq>
    {
        public CertificateRequestDeserializer(fnmna context, qqdhy options)
            : base(context, options)
        { }

        /// <summary>
        /// Reads the request context, as a length from hjvmp followed by that many bytes, and then
        /// the extensions block.
        /// </summary>
        protected override fyonq texbz(ydnkw source, luhlq header)
        {
            var requestContextSize = source.hjvmp();
            cvgth<byte> requestContext = source.ziawk(requestContextSize);
            pdtwh extensions = agrgk(source, header);

            return new fyonq(header, requestContext, extensions);
        }
    }

    internal class CertificateRequestSerializer : svodq<fyonq>
    {
        /// <summary>
        /// Mirrors CertificateRequestDeserializer: the context length is written as one byte, then
        /// the context bytes, then the extensions through lhowj.
        /// </summary>
        protected override void yklja(ahifc target, fyonq package)
        {
            target.bnrub((byte)package.rgbcj.adlty);

            aaqwr.kkspb(target, package.rgbcj);

            this.lhowj(target, package);
        }
    }

    internal class CertificateSerializer : svodq<mjpdy>
    {
        /// <summary>
        /// Mirrors CertificateDeserializer: the request context, then the total list length from
        /// hmycv.kagiy, then for each entry its length-prefixed bytes from gnljy followed by its
        /// extensions.
        /// </summary>
        protected override void yklja(ahifc target, mjpdy package)
        {

            target.bnrub((byte)package.xlduv.adlty);
            aaqwr.kkspb(target, package.xlduv);

            //### Vector     
            aaqwr.ihbcq(target, (sssan)hmycv.kagiy(package.pmulz));

            foreach (pcizn certificateEntry in package.pmulz)
            {
                var binaryValue = certificateEntry.gnljy();
                aaqwr.ihbcq(target, (sssan)binaryValue.adlty);
                aaqwr.kkspb(target, binaryValue);

                this.lhowj(target, certificateEntry.gskcv);
            }
        }
    }

    internal class CertificateVerifyDeserializer : ypjvh<jhebs>
    {
        #region Instance Constructors

        public CertificateVerifyDeserializer(fnmna context, qqdhy options)
            : base(context, options)
        { }

        /// <summary>
        /// Reads a two-byte signature algorithm code, a two-byte signature length, and then that
        /// many signature bytes.
        /// </summary>
        protected override jhebs texbz(ydnkw source, luhlq header)
        {
            #region .Methods

            algat signAlgorithm = (algat)source.klijn();
            ushort signatureLength = source.klijn();
            cvgth<byte> signature = source.ziawk(signatureLength);

            #endregion

            return new jhebs(header, signAlgorithm, signature);
        }

        #endregion
    }

    internal class CertificateVerifySerializer : svodq<jhebs>
    {
        /// <summary>
        /// Writes the same three fields in the order CertificateVerifyDeserializer reads them:
        /// algorithm, signature length, signature bytes.
        /// </summary>
        protected override void yklja(ahifc target, jhebs package)
        {
            target.tghzn((ushort)package.lamne);

            target.tghzn((ushort)package.euuad.adlty);
            aaqwr.kkspb(target, package.euuad);
        }
    }

    internal class ClientHelloDeserializer : ypjvh<ikent>
    {
        /// <summary>
        /// Built once in the static constructor and reused, so reading the cipher suites does not
        /// create a new delegate for each message.
        /// </summary>
        private static readonly System.Func<ydnkw, ushort> UInt16Reader;

        #region Static Constructors

        static ClientHelloDeserializer()
        {
            UInt16Reader = ReadUInt16;
        }

        private static ushort ReadUInt16(ydnkw source)
        {
            return source.klijn();
        }

        #endregion

        #region Instance Constructors

        public ClientHelloDeserializer(fnmna context, qqdhy options)
            : base(context, options)
        {
        }

        /// <summary>
        /// Reads ClientHello fields in wire order: legacy version, 32-byte random, session id,
        /// cipher suites, compression methods, then extensions.
        /// </summary>
        protected override ikent texbz(ydnkw source, luhlq header)
        {
            #region .Methods

            wqcdh legacyVersion = (wqcdh)source.klijn();
            byte[] random = source.utyqo(sizeof(byte) * 32);

            var sessionIdLength = source.hjvmp();
            cvgth<byte> sessionId = source.ziawk(sessionIdLength);

            // The suite list carries its length in bytes, so it is divided by two to get the
            // count; for example, 6 bytes means 3 suites.
            var cipherSuiteCount = source.klijn() / sizeof(ushort);
            ushort[] cipherSuites = pcscl.ghega(source, UInt16Reader, cipherSuiteCount);

            var compressionMethodsLength = source.hjvmp();
            cvgth<byte> compressionMethods = source.ziawk(compressionMethodsLength);

            pdtwh extensions = agrgk(source, header);
            #endregion

            return new ikent(header, legacyVersion, random, sessionId, cipherSuites, compressionMethods, extensions);
        }

        #endregion
    }

    internal class ClientHelloSerializer : svodq<ikent>
    {
        /// <summary>
        /// Writes ClientHello fields in the order ClientHelloDeserializer reads them.
        /// </summary>
        protected override void yklja(ahifc target, ikent package)
        {
            target.tghzn((ushort)package.moyxn);
            aaqwr.kkspb(target, package.ukxpx);

            target.bnrub((byte)package.gbyop.adlty);

            aaqwr.kkspb(target, package.gbyop);

            // The byte length is the suite count times two; for example, 3 suites give 6.
            target.tghzn((ushort)(package.clrzb.adlty * sizeof(ushort)));

            //### Vector
            foreach (ushort cipherSuite in package.clrzb)
            {
                target.tghzn(cipherSuite);
            }

            // A fixed length of 1 is written before the compression method bytes.
            target.bnrub(sizeof(byte));

            // Supported compression methods
            aaqwr.kkspb(target, package.pzdar);

            this.lhowj(target, package);

            // When goznv has a value, ggrza on the target is reduced by that value's iphgr()
            // result once the extensions have been written.
            if (package.goznv.kagvq)
            {
                target.ggrza -= package.goznv.sezgt().iphgr();
            }
        }
    }
}

namespace axqwa
{
    /// <summary>
    /// Pairs a handshake message's request context with either its extensions or just its header.
    /// When built from extensions, the header is taken from them.
    /// </summary>
    internal struct HandshakeMessageContext<T0> where T0 : xfdmg
    {
        #region Variables

        [mnult]
        private ugmod<luhlq> _header;
        [mnult]
        private ugmod<T0> _extensions;
        [mnult]
        private cvgth<byte> _requestContext;
        #endregion

        #region Constructors

        public HandshakeMessageContext(ugmod<T0> extensions, cvgth<byte> requestContextValue)
        {
            this._extensions = extensions;
            // When no extensions are given, the header stays empty as jjkjs.
            this._header = extensions.kagvq ? extensions.sezgt().gjztj : ugmod<luhlq>.jjkjs;
            this._requestContext = requestContextValue;
        }

        public HandshakeMessageContext(ugmod<luhlq> header, cvgth<byte> requestContextValue)
        {
            this._header = header;
            // When built from a header, the extensions are left empty as jjkjs.
            this._extensions = ugmod<T0>.jjkjs;
            this._requestContext = requestContextValue;
        }
        #endregion

        public ugmod<luhlq> Header => this._header;

        public ugmod<T0> Extensions => this._extensions;

        public cvgth<byte> RequestContext => this._requestContext;
    }
}
