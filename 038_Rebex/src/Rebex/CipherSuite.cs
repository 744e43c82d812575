/*
 * Keeps a process-wide registry of CipherSuite objects keyed by complex-name strings, so that
 * Parse hands back one shared instance per name and builds RSA, DSA and Diffie-Hellman suites on
 * demand from prefixed names. The static constructor runs Initialize when the platform is
 * available. Initialize fills the name pool, then a symmetric counterpart map, then the
 * key-agreement, signing and encryption lists kept in s_pools. Each suite answers SupportsSigning,
 * SupportsKeyAgreement and SupportsEncryption by looking itself up in those lists, and creates its
 * key exchange object through the KeyExchangeFactory delegate it was given. IsSupported combines
 * platform availability with a per-suite predicate, such as the extra-curve or Edwards-curve test.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using Rebex.Security.Cryptography;

namespace Rebex
{
    /// <summary>
    /// Instances are normally obtained through Parse or TryCreate, which return the pooled object
    /// for a name. The constructors themselves place nothing in the name pool or in any category
    /// list.
    /// </summary>
    internal class CipherSuite
    {
        /// <summary>
        /// Invoked by NewKeyExchangeAlgorithm with this suite as its argument. The shown callers
        /// always pass one of the KeyExchangeFactory delegates.
        /// </summary>
        private readonly Func<CipherSuite, KeyExchangeAlgorithm> m_kexFactory;
        /// <summary>
        /// The constructor sets the three capability delegates to test whether this instance is in
        /// the signing, key-agreement and encryption lists. It then replaces each with its
        /// Extensions.Memoize wrapper.
        /// </summary>
        private readonly Func<bool> m_supportsSigning;
        private readonly Func<bool> m_supportsKeyAgreement;
        private readonly Func<bool> m_supportsEncryption;
        /// <summary>
        /// Per-suite half of IsSupported. The three-argument constructor supplies a predicate that
        /// returns true.
        /// </summary>
        private readonly Func<bool> _isSupportedFunc;
        /// <summary>
        /// Uses ExecutionAndPublication, so the CipherSuiteInfo factory runs once even when several
        /// threads read Info at the same time.
        /// </summary>
        private Lazy<CipherSuiteInfo> _info;

        /// <summary>
        /// Its Suite and KeyExchangeAlgId feed the CipherSuiteName and AlgorithmId properties.
        /// </summary>
        private ComplexName m_complexName;
        private KeyInfo m_keyInfo;
        /// <summary>
        /// Lookups use the default ordinal, case-sensitive string comparer, while the prefix tests
        /// in Parse ignore case. A name differing only in case from a pooled one therefore misses
        /// the pool and goes down the prefix path, which pools it under that spelling.
        /// </summary>
        private static ConcurrentDictionary<string, CipherSuite> s_cipherSuiteStringsPool;
        /// <summary>
        /// Every pair is stored in both directions, so GetCounterpart finds the partner from either
        /// side.
        /// </summary>
        private static ConcurrentDictionary<CipherSuite, CipherSuite> s_cipherSuitePairsPool;
        /// <summary>
        /// Holds the three category lists keyed by HashSetId. It stays null when
        /// PlatformSupport.IsAvailable is false at type initialization, because Initialize is then
        /// skipped.
        /// </summary>
        private static ConcurrentDictionary<HashSetId, NotifyingList<CipherSuite>> s_pools;

        /// <summary>
        /// Delegates to StaticConstructor, which skips all pool setup when the platform is
        /// unavailable.
        /// </summary>
        static CipherSuite()
        {
            StaticConstructor();
        }

        /// <summary>
        /// <para> Creates a CipherSuite object. </para>
        /// </summary>
        /// <param name="complexName"> Complex cipher name. </param>
        /// <param name="keyInfo"> Keys complex name. </param>
        /// <param name="kexFactory"> Key exchange factory function. </param>
        public CipherSuite(ComplexName complexName, KeyInfo keyInfo, Func<CipherSuite, KeyExchangeAlgorithm> kexFactory)
            : this(complexName, keyInfo, kexFactory, () => true)
        {
        }

        /// <summary>
        /// <para> Creates a CipherSuite object. </para>
        /// </summary>
        /// <param name="complexName"> Complex cipher name. </param>
        /// <param name="keyInfo"> Keys complex name. </param>
        /// <param name="kexFactory"> Key exchange factory function. </param>
        /// <param name="isSupportedFunc"> Factory function returning a value indicating whether the <see cref="CipherSuite"/> is supported.</param>
        public CipherSuite(
            [DisallowNull] ComplexName complexName,
            [DisallowNull] KeyInfo? keyInfo,
            [DisallowNull] Func<CipherSuite, KeyExchangeAlgorithm> kexFactory,
            [DisallowNull] Func<bool> isSupportedFunc)
        {
            // The name, key info and factory are each checked, and a missing one throws
            // ArgumentNullException naming that argument.
            if (complexName == null)
                throw new ArgumentNullException(nameof(complexName));
            if (keyInfo == null)
                throw new ArgumentNullException(nameof(keyInfo));
            if (kexFactory == null)
                throw new ArgumentNullException(nameof(kexFactory));

            m_complexName = complexName;
            m_keyInfo = keyInfo;
            m_kexFactory = kexFactory;
            // The lambdas capture this and read the static lists only when invoked, so building a
            // suite does not touch s_pools. This matters while CreateCipherSuiteStringsPool builds
            // suites before any category list is filled.
            m_supportsSigning = () => SigningAlgorithms.Contains(this);
            m_supportsKeyAgreement = () => KeyAgreementAlgorithms.Contains(this);
            m_supportsEncryption = () => EncryptionAlgorithms.Contains(this);

            // Each raw membership lambda is passed through Extensions.Memoize, and the result
            // replaces it. The Supports properties call these replacements.
            m_supportsKeyAgreement = Extensions.Memoize(m_supportsKeyAgreement);
            m_supportsSigning = Extensions.Memoize(m_supportsSigning);
            m_supportsEncryption = Extensions.Memoize(m_supportsEncryption);

            _isSupportedFunc = isSupportedFunc;
            // The info depends only on CipherSuiteName, so RSA suites of different key sizes build
            // CipherSuiteInfo from the same name. Each suite still keeps its own Lazy.
            _info = new Lazy<CipherSuiteInfo>(() => new CipherSuiteInfo(CipherSuiteName), LazyThreadSafetyMode.ExecutionAndPublication);
        }

        /// <summary>
        /// <para> Gets a value indicating whether the algorithm can be used for signing. </para>
        /// </summary>
        public bool SupportsSigning
        {
            // Runs the signing-membership delegate prepared in the constructor.
            get { return m_supportsSigning(); }
        }

        /// <summary>
        /// <para> Gets a value indicating whether the algorithm can be used for key agreement. </para>
        /// </summary>
        public bool SupportsKeyAgreement
        {
            // Runs the key-agreement-membership delegate prepared in the constructor.
            get { return m_supportsKeyAgreement(); }
        }

        /// <summary>
        /// <para> Gets a value indicating whether the algorithm can be used for encryption. </para>
        /// </summary>
        public bool SupportsEncryption
        {
            // Runs the encryption-membership delegate prepared in the constructor.
            get { return m_supportsEncryption(); }
        }

        /// <summary>
        /// <para> Gets information about the algorithm. </para>
        /// </summary>
        public CipherSuiteInfo Info => _info.Value;

        /// <summary>
        /// <para> Gets a value indicating whether the cipher suite is supported. </para>
        /// </summary>
        public bool IsSupported => PlatformSupport.IsAvailable && _isSupportedFunc();
        
        public ComplexName ComplexName
        {
            get { return m_complexName; }
            private set { m_complexName = value; }
        }

        public KeyInfo KeyInfo
        {
            get { return m_keyInfo; }
            private set { m_keyInfo = value; }
        }

        /// <summary>
        /// Comes from ComplexName.Suite, so every RSA suite reports CipherSuiteName.Rsa whatever
        /// its key size. The size is carried by KeyInfo.
        /// </summary>
        public CipherSuiteName CipherSuiteName
        {
            get { return ComplexName.Suite; }
        }
        
        /// <summary>
        /// Comes from ComplexName.KeyExchangeAlgId; for example, the ed25519 entry reports
        /// AsymmetricKeyAlgorithmId.ECDsa.
        /// </summary>
        public AsymmetricKeyAlgorithmId AlgorithmId
        {
            get { return ComplexName.KeyExchangeAlgId; }
        }

        /// <summary>
        /// GetOrAdd creates the list on first access and returns that same stored list afterwards,
        /// until Initialize replaces s_pools.
        /// </summary>
        private static NotifyingList<CipherSuite> KeyAgreementAlgorithms
        {
            get { return s_pools.GetOrAdd(HashSetId.KeyAgreement, _ => new NotifyingList<CipherSuite>()); }
        }

        /// <summary>
        /// Same get-or-create pattern as KeyAgreementAlgorithms, keyed by HashSetId.Signing.
        /// </summary>
        private static NotifyingList<CipherSuite> SigningAlgorithms
        {
            get { return s_pools.GetOrAdd(HashSetId.Signing, _ => new NotifyingList<CipherSuite>()); }
        }

        /// <summary>
        /// Same get-or-create pattern, keyed by HashSetId.Encryption.
        /// </summary>
        private static NotifyingList<CipherSuite> EncryptionAlgorithms
        {
            get { return s_pools.GetOrAdd(HashSetId.Encryption, _ => new NotifyingList<CipherSuite>()); }
        }

        /// <summary>
        /// <para> Gets cipher suite instance from complex name string. </para>
        /// </summary>
        /// <param name="complexName"> Complex name as a singular string. </param>
        public static CipherSuite Parse(string complexName)
        {
            // A null name throws; an unknown name returns null instead.
            if (complexName == null)
                throw new ArgumentNullException(nameof(complexName));

            // On an unavailable platform Parse returns null without touching the pools, which the
            // static constructor never builds in that case.
            if (PlatformSupport.IsAvailable)
            {
                // An exact pool match comes first, so every pre-built suite and every suite
                // earlier built from a prefix is returned as the same shared instance.
                CipherSuite suite = FromComplexNameString(complexName);

                if (suite != null)
                    return suite;

                // Otherwise the name is compared case-insensitively against the prefixes used by
                // NewRsaInstance, NewDsaInstance and NewDiffieHellmanInstance, in that order. The
                // whole string then goes on to key-info parsing.
                if (complexName.StartsWith(StringTable.Get(151), StringComparison.OrdinalIgnoreCase))
                    return GetOrAddRsaInstance(complexName);

                if (complexName.StartsWith(StringTable.Get(235), StringComparison.OrdinalIgnoreCase))
                    return GetOrAddDsaInstance(complexName);

                if (complexName.StartsWith(StringTable.Get(255), StringComparison.OrdinalIgnoreCase))
                    return GetOrAddDiffieHellmanInstance(complexName);
            }

            // Null here means the platform is unavailable, or the name matched neither the pool
            // nor any of the three prefixes.
            return null;
        }

        public static CipherSuite TryCreate(Signature? aSignature)
        {
            // Both null and empty signatures throw. An empty one raises ArgumentException with the
            // parameter name as its message.
            if (aSignature == null)
                throw new ArgumentNullException(nameof(aSignature));
            if (aSignature.IsEmpty())
                throw new ArgumentException(nameof(aSignature));

            // Same platform guard as Parse, checked before any name is derived from the signature.
            if (!PlatformSupport.IsAvailable)
                return null;

            // The signature is converted to a complex-name string and resolved through Parse, so
            // the result is still null when that name is unknown.
            string a_string = ComplexNameFromKey(aSignature);

            return Parse(a_string);
        }

        /// <summary>
        /// <para> Gets the paired instance of this instance, or null if there is none. </para>
        /// </summary>
        public virtual CipherSuite GetCounterpart()
        {
            // Reads the symmetric pair map and returns null for suites not listed there. RSA, DSA
            // and Diffie-Hellman suites are never entered in that map by the shown code.
            return GetFromSourceMap(this);
        }

        /// <summary>
        /// <para> Creates a cipher algorithm reflecting the cipher name described by the value of this instance.</para>
        /// </summary>
        public virtual KeyExchangeAlgorithm NewKeyExchangeAlgorithm()
        {
            // Calls the factory given at construction. With the KeyExchangeFactory delegates, each
            // call constructs a new exchange object for this suite.
            return m_kexFactory(this);
        }

        public static void StaticConstructor()
        {
            // Leaves every static pool unset on unavailable platforms; Parse and TryCreate check
            // the same flag before using them.
            if (!PlatformSupport.IsAvailable)
                return;

            Initialize();
        }

        public static void Initialize()
        {
            // s_pools is created first because the Initialize*Set steps, and any prefix-built
            // suite in Parse, write into its lists. The name pool must exist before the
            // counterpart map and the category sets, since both resolve their entries through
            // Parse. Calling Initialize again replaces every pool and list with fresh ones.
            s_pools = new ConcurrentDictionary<HashSetId, NotifyingList<CipherSuite>>();

            CreateCipherSuiteStringsPool();
            CreateCipherSuiteToSourceMap();
            InitializeKeyAgreementSet();
            InitializeSigningSet();
            InitializeEncryptionSet();
        }

        /// <summary>
        /// <para> Converts the value of this instance to its equivalent string representation. </para>
        /// </summary>
        /// <returns> The string representation of the current CipherSuite object. </returns>
        public override string ToString()
        {
            // Shows the KeyInfo and the CipherSuiteName, so suites that share a name differ here
            // only in their key information.
            return StringUtil.Format("CipherSuite: key information = {0}, algorithm name = '{1}'", KeyInfo, CipherSuiteName);
        }

        private static string ComplexNameFromKey(Signature signature)
        {
            // For DSA signatures the name joins the lower-cased dialog name, fixed table strings
            // and KeyExchangeAlgIdMask. For all others it is the lower-cased dialog name followed
            // by the key's complex name.
            if (signature.IsDsa)
                return StringUtil.Concat(new string[] { signature.Dialog.ToString().ToLowerInvariant(), StringTable.Get(23230), StringTable.Get(55251), StringTable.Get(23230), signature.KeyExchangeAlgIdMask });

            return StringUtil.Concat(new object[] { signature.Dialog.ToString().ToLowerInvariant(), signature.KeyComplexName });
        }

        private static CipherSuite NewRsaInstance(KeyInfo keyInfo)
        {
            // Built like the pre-built RSA entries in CreateCipherSuiteStringsPool, except that
            // the key info comes from the parsed request rather than a fixed KeySize.
            return new CipherSuite(new ComplexName(StringTable.Get(151), KeyCategory.Classic, CipherSuiteName.Rsa, AsymmetricKeyAlgorithmId.RSA), keyInfo, KeyExchangeFactory.Rsa);
        }

        private static CipherSuite NewDiffieHellmanInstance(KeyInfo keyInfo)
        {
            return new CipherSuite(new ComplexName(StringTable.Get(255), KeyCategory.KeyAgreement, CipherSuiteName.DiffieHellman, AsymmetricKeyAlgorithmId.DiffieHellman), keyInfo, KeyExchangeFactory.DiffieHellman);
        }

        private static CipherSuite NewDsaInstance(KeyInfo keyInfo)
        {
            return new CipherSuite(new ComplexName(StringTable.Get(235), KeyCategory.Classic, CipherSuiteName.Dsa, AsymmetricKeyAlgorithmId.DSA), keyInfo, KeyExchangeFactory.Dsa);
        }

        /// <summary>
        /// Callers treat a null result as an unrecognized name: they return null and pool nothing.
        /// </summary>
        private static KeyInfo ParseKeyInfo(string complexName)
        {
            return KeyInfo.Parse(complexName);
        }

        private static CipherSuite GetOrAddRsaInstance(string complexName)
        {
            KeyInfo keyInfo = ParseKeyInfo(complexName);

            if (keyInfo == null)
                return null;

            CipherSuite created = NewRsaInstance(keyInfo);
            // If two threads parse the same new name at once, GetOrAdd stores just one instance.
            // The loser's object is discarded before it reaches any category list, so each pooled
            // suite is listed once.
            CipherSuite suite = s_cipherSuiteStringsPool.GetOrAdd(complexName, created);

            if (!ReferenceEquals(suite, created))
                return suite;

            // A newly pooled RSA suite joins both the signing and encryption lists, like the
            // pre-built RSA sizes in InitializeSigningSet and InitializeEncryptionSet.
            AddToSigningAlgorithms(created);
            AddToEncryptionAlgorithms(created);

            return suite;
        }

        private static CipherSuite GetOrAddDsaInstance(string complexName)
        {
            KeyInfo keyInfo = ParseKeyInfo(complexName);

            if (keyInfo == null)
                return null;

            CipherSuite created = NewDsaInstance(keyInfo);
            CipherSuite suite = s_cipherSuiteStringsPool.GetOrAdd(complexName, created);

            if (!ReferenceEquals(suite, created))
                return suite;

            // A newly pooled DSA suite joins the signing list only.
            AddToSigningAlgorithms(created);

            return suite;
        }

        private static CipherSuite GetOrAddDiffieHellmanInstance(string complexName)
        {
            KeyInfo keyInfo = ParseKeyInfo(complexName);

            if (keyInfo == null)
                return null;

            CipherSuite created = NewDiffieHellmanInstance(keyInfo);
            CipherSuite suite = s_cipherSuiteStringsPool.GetOrAdd(complexName, created);

            if (!ReferenceEquals(suite, created))
                return suite;

            // A newly pooled Diffie-Hellman suite joins the key-agreement list only.
            AddToKeyAgreementAlgorithms(created);

            return suite;
        }

        /// <summary>
        /// Together with the AddRange calls in the Initialize*Set methods, these helpers are the
        /// only writes into the category lists in this class.
        /// </summary>
        private static void AddToSigningAlgorithms(CipherSuite suite)
        {
            SigningAlgorithms.Add(suite);
        }

        private static void AddToEncryptionAlgorithms(CipherSuite suite)
        {
            EncryptionAlgorithms.Add(suite);
        }

        private static void AddToKeyAgreementAlgorithms(CipherSuite suite)
        {
            KeyAgreementAlgorithms.Add(suite);
        }

        private static CipherSuite FromComplexNameString(string complexName)
        {
            CipherSuite suite;
            // TryGetValue leaves suite null when the name is absent, and Parse takes null as the
            // cue to try the prefixes.
            s_cipherSuiteStringsPool.TryGetValue(complexName, out suite);
            return suite;
        }

        private static void InitializeEncryptionSet()
        {
            // At start-up only the six pre-built RSA sizes, 512 to 8192 bits, are registered for
            // encryption. Each name resolves through the pool, so the list holds the pooled
            // instances.
            EncryptionAlgorithms.AddRange(
            new CipherSuite[] {
                CipherSuite.Parse(StringTable.Get(151) + KeySize.Bits512.Value.ToString()),
                CipherSuite.Parse(StringTable.Get(151) + KeySize.Bits1024.Value.ToString()),
                CipherSuite.Parse(StringTable.Get(151) + KeySize.Bits2048.Value.ToString()),
                CipherSuite.Parse(StringTable.Get(151) + KeySize.Bits3072.Value.ToString()),
                CipherSuite.Parse(StringTable.Get(151) + KeySize.Bits4096.Value.ToString()),
                CipherSuite.Parse(StringTable.Get(151) + KeySize.Bits8192.Value.ToString()),
            });
        }

        private static CipherSuite GetFromSourceMap(CipherSuite suite)
        {
            // GetCounterpart always passes this, so the null check only guards other callers.
            if (suite == null)
                throw new ArgumentNullException(nameof(suite));

            CipherSuite counterpart;
            // counterpart stays null when the suite has no pair.
            s_cipherSuitePairsPool.TryGetValue(suite, out counterpart);
            return counterpart;
        }

        private static void InitializeSigningSet()
        {
            // Registers sixteen suites: seven elliptic-curve signing names, the six RSA sizes, the
            // two DSA sizes, and the entry that CreateCipherSuiteStringsPool builds as ed25519.
            SigningAlgorithms.AddRange(
            new CipherSuite[] {
                CipherSuite.Parse(StringTable.Get(355)),
                CipherSuite.Parse(StringTable.Get(346)),
                CipherSuite.Parse(StringTable.Get(433)),
                CipherSuite.Parse(StringTable.Get(618)),
                CipherSuite.Parse(StringTable.Get(631)),
                CipherSuite.Parse(StringTable.Get(604)),
                CipherSuite.Parse(StringTable.Get(697)),
                CipherSuite.Parse(StringTable.Get(151) + KeySize.Bits512.Value.ToString()),
                CipherSuite.Parse(StringTable.Get(151) + KeySize.Bits1024.Value.ToString()),
                CipherSuite.Parse(StringTable.Get(151) + KeySize.Bits2048.Value.ToString()),
                CipherSuite.Parse(StringTable.Get(151) + KeySize.Bits3072.Value.ToString()),
                CipherSuite.Parse(StringTable.Get(151) + KeySize.Bits4096.Value.ToString()),
                CipherSuite.Parse(StringTable.Get(151) + KeySize.Bits8192.Value.ToString()),
                CipherSuite.Parse(StringTable.Get(235) + KeySize.Bits512.Value.ToString()),
                CipherSuite.Parse(StringTable.Get(235) + KeySize.Bits1024.Value.ToString()),
                CipherSuite.Parse(StringTable.Get(55355)),
            });
        }

        private static void InitializeKeyAgreementSet()
        {
            // Registers twelve suites: the seven ECDH curve names plus curve25519, and the four
            // Diffie-Hellman sizes from 512 to 3072 bits.
            KeyAgreementAlgorithms.AddRange(
            new CipherSuite[] {
                CipherSuite.Parse(StringTable.Get(487)),
                CipherSuite.Parse(StringTable.Get(470)),
                CipherSuite.Parse(StringTable.Get(517)),
                CipherSuite.Parse(StringTable.Get(652)),
                CipherSuite.Parse(StringTable.Get(746)),
                CipherSuite.Parse(StringTable.Get(752)),
                CipherSuite.Parse(StringTable.Get(734)),
                CipherSuite.Parse(StringTable.Get(295)),
                CipherSuite.Parse(StringTable.Get(255) + KeySize.Bits512.Value.ToString()),
                CipherSuite.Parse(StringTable.Get(255) + KeySize.Bits1024.Value.ToString()),
                CipherSuite.Parse(StringTable.Get(255) + KeySize.Bits2048.Value.ToString()),
                CipherSuite.Parse(StringTable.Get(255) + KeySize.Bits3072.Value.ToString()),
            });
        }

        private static void CreateCipherSuiteToSourceMap()
        {
            // Each key-agreement curve suite is paired with the signing suite of the same curve
            // name. For example, the pooled ecdhNistP256 pairs with ecdsaNistP256, and curve25519
            // pairs with ed25519.
            var pairs = new ConcurrentDictionary<CipherSuite, CipherSuite>(new Dictionary<CipherSuite, CipherSuite>
            {
                { Parse(StringTable.Get(487)), Parse(StringTable.Get(355)) },
                { Parse(StringTable.Get(470)), Parse(StringTable.Get(346)) },
                { Parse(StringTable.Get(517)), Parse(StringTable.Get(433)) },
                { Parse(StringTable.Get(652)), Parse(StringTable.Get(618)) },
                { Parse(StringTable.Get(746)), Parse(StringTable.Get(631)) },
                { Parse(StringTable.Get(752)), Parse(StringTable.Get(604)) },
                { Parse(StringTable.Get(734)), Parse(StringTable.Get(697)) },
                { Parse(StringTable.Get(295)), Parse(StringTable.Get(55355)) },
            });

            // The reversed pairs are collected before any is added, so the loop sees only the
            // eight original pairs. Adding during enumeration could yield a freshly added reverse
            // pair, and reversing it again would produce a duplicate key.
            var reversed = new List<KeyValuePair<CipherSuite, CipherSuite>>();
            foreach (KeyValuePair<CipherSuite, CipherSuite> pair in pairs)
                reversed.Add(new KeyValuePair<CipherSuite, CipherSuite>(pair.Value, pair.Key));

            // The ICollection Add throws on a duplicate key, so no signing suite may already be a
            // key. After this step the map holds sixteen entries; for example, ecdsaNistP256 now
            // maps back to ecdhNistP256.
            reversed.ForEach(pair => ((ICollection<KeyValuePair<CipherSuite, CipherSuite>>)pairs).Add(pair));

            s_cipherSuitePairsPool = pairs;
        }

        private static void CreateCipherSuiteStringsPool()
        {
            // Each ComplexName is created once and shared by its pool entry and KeyInfo. The
            // diffieHellman name is shared by all four Diffie-Hellman sizes.
            ComplexName ecdhNistP256 = new ComplexName(StringTable.Get(487), KeyCategory.KeyAgreement, CipherSuiteName.EcdhNistP256, AsymmetricKeyAlgorithmId.ECDH);
            ComplexName ecdhNistP384 = new ComplexName(StringTable.Get(470), KeyCategory.KeyAgreement, CipherSuiteName.EcdhNistP384, AsymmetricKeyAlgorithmId.ECDH);
            ComplexName ecdhNistP521 = new ComplexName(StringTable.Get(517), KeyCategory.KeyAgreement, CipherSuiteName.EcdhNistP521, AsymmetricKeyAlgorithmId.ECDH);
            ComplexName ecdsaNistP256 = new ComplexName(StringTable.Get(355), KeyCategory.Ecdsa, CipherSuiteName.EcdsaNistP256, AsymmetricKeyAlgorithmId.ECDsa);
            ComplexName ecdsaNistP384 = new ComplexName(StringTable.Get(346), KeyCategory.Ecdsa, CipherSuiteName.EcdsaNistP384, AsymmetricKeyAlgorithmId.ECDsa);
            ComplexName ecdsaNistP521 = new ComplexName(StringTable.Get(433), KeyCategory.Ecdsa, CipherSuiteName.EcdsaNistP521, AsymmetricKeyAlgorithmId.ECDsa);
            ComplexName ecdhBrainpoolP256 = new ComplexName(StringTable.Get(652), KeyCategory.ExtendedKeyAgreement, CipherSuiteName.EcdhBrainpoolP256, AsymmetricKeyAlgorithmId.ECDH);
            ComplexName ecdhBrainpoolP384 = new ComplexName(StringTable.Get(746), KeyCategory.ExtendedKeyAgreement, CipherSuiteName.EcdhBrainpoolP384, AsymmetricKeyAlgorithmId.ECDH);
            ComplexName ecdhBrainpoolP512 = new ComplexName(StringTable.Get(752), KeyCategory.ExtendedKeyAgreement, CipherSuiteName.EcdhBrainpoolP512, AsymmetricKeyAlgorithmId.ECDH);
            ComplexName curve25519 = new ComplexName(StringTable.Get(295), KeyCategory.ExtendedKeyAgreement, CipherSuiteName.Curve25519, AsymmetricKeyAlgorithmId.ECDH);
            ComplexName ecdsaBrainpoolP256 = new ComplexName(StringTable.Get(618), KeyCategory.ExtendedSignature, CipherSuiteName.EcdsaBrainpoolP256, AsymmetricKeyAlgorithmId.ECDsa);
            ComplexName ecdsaBrainpoolP384 = new ComplexName(StringTable.Get(631), KeyCategory.ExtendedSignature, CipherSuiteName.EcdsaBrainpoolP384, AsymmetricKeyAlgorithmId.ECDsa);
            ComplexName ecdsaBrainpoolP512 = new ComplexName(StringTable.Get(604), KeyCategory.ExtendedSignature, CipherSuiteName.EcdsaBrainpoolP512, AsymmetricKeyAlgorithmId.ECDsa);
            ComplexName ecdhSecp256K1 = new ComplexName(StringTable.Get(734), KeyCategory.ExtendedKeyAgreement, CipherSuiteName.EcdhSecp256K1, AsymmetricKeyAlgorithmId.ECDH);
            ComplexName ecdsaSecp256K1 = new ComplexName(StringTable.Get(697), KeyCategory.ExtendedSignature, CipherSuiteName.EcdsaSecp256K1, AsymmetricKeyAlgorithmId.ECDsa);
            ComplexName ed25519 = new ComplexName(StringTable.Get(55355), KeyCategory.ExtendedSignature, CipherSuiteName.Ed25519, AsymmetricKeyAlgorithmId.ECDsa);
            ComplexName diffieHellman = new ComplexName(StringTable.Get(255), KeyCategory.KeyAgreement, CipherSuiteName.DiffieHellman, AsymmetricKeyAlgorithmId.DiffieHellman);

            // Builds twenty-eight entries; a duplicate key in this Dictionary initializer would
            // throw and abort type initialization. Brainpool and secp256k1 suites carry
            // AreExtraCurvesAvailable, the 25519 pair AreEdwardsCurvesAvailable, and the rest the
            // always-true default. RSA, DSA and Diffie-Hellman keys are a name prefix followed by
            // the bit count from KeySize.Value.
            s_cipherSuiteStringsPool = new ConcurrentDictionary<string, CipherSuite>(new Dictionary<string, CipherSuite>
            {
                { StringTable.Get(487), new CipherSuite(ecdhNistP256, KeyInfo.FromComplexName(ecdhNistP256, KeySize.Bits256), KeyExchangeFactory.Ecdh) },
                { StringTable.Get(470), new CipherSuite(ecdhNistP384, KeyInfo.FromComplexName(ecdhNistP384, KeySize.Bits384), KeyExchangeFactory.Ecdh) },
                { StringTable.Get(517), new CipherSuite(ecdhNistP521, KeyInfo.FromComplexName(ecdhNistP521, KeySize.Bits521), KeyExchangeFactory.Ecdh) },
                { StringTable.Get(355), new CipherSuite(ecdsaNistP256, KeyInfo.FromComplexName(ecdsaNistP256, KeySize.Bits256), KeyExchangeFactory.Ecdsa) },
                { StringTable.Get(346), new CipherSuite(ecdsaNistP384, KeyInfo.FromComplexName(ecdsaNistP384, KeySize.Bits384), KeyExchangeFactory.Ecdsa) },
                { StringTable.Get(433), new CipherSuite(ecdsaNistP521, KeyInfo.FromComplexName(ecdsaNistP521, KeySize.Bits521), KeyExchangeFactory.Ecdsa) },
                { StringTable.Get(652), new CipherSuite(ecdhBrainpoolP256, KeyInfo.FromComplexName(ecdhBrainpoolP256, KeySize.Bits256), KeyExchangeFactory.Ecdh, AreExtraCurvesAvailable) },
                { StringTable.Get(746), new CipherSuite(ecdhBrainpoolP384, KeyInfo.FromComplexName(ecdhBrainpoolP384, KeySize.Bits384), KeyExchangeFactory.Ecdh, AreExtraCurvesAvailable) },
                { StringTable.Get(752), new CipherSuite(ecdhBrainpoolP512, KeyInfo.FromComplexName(ecdhBrainpoolP512, KeySize.Bits512), KeyExchangeFactory.Ecdh, AreExtraCurvesAvailable) },
                { StringTable.Get(618), new CipherSuite(ecdsaBrainpoolP256, KeyInfo.FromComplexName(ecdsaBrainpoolP256, KeySize.Bits256), KeyExchangeFactory.Ecdsa, AreExtraCurvesAvailable) },
                { StringTable.Get(631), new CipherSuite(ecdsaBrainpoolP384, KeyInfo.FromComplexName(ecdsaBrainpoolP384, KeySize.Bits384), KeyExchangeFactory.Ecdsa, AreExtraCurvesAvailable) },
                { StringTable.Get(604), new CipherSuite(ecdsaBrainpoolP512, KeyInfo.FromComplexName(ecdsaBrainpoolP512, KeySize.Bits512), KeyExchangeFactory.Ecdsa, AreExtraCurvesAvailable) },
                { StringTable.Get(734), new CipherSuite(ecdhSecp256K1, KeyInfo.FromComplexName(ecdhSecp256K1, KeySize.Bits256), KeyExchangeFactory.Ecdh, AreExtraCurvesAvailable) },
                { StringTable.Get(697), new CipherSuite(ecdsaSecp256K1, KeyInfo.FromComplexName(ecdsaSecp256K1, KeySize.Bits256), KeyExchangeFactory.Ecdsa, AreExtraCurvesAvailable) },
                { StringTable.Get(151) + KeySize.Bits512.Value.ToString(), new CipherSuite(new ComplexName(StringTable.Get(151), KeyCategory.Classic, CipherSuiteName.Rsa, AsymmetricKeyAlgorithmId.RSA), KeyInfo.ForRsa(KeySize.Bits512), KeyExchangeFactory.Rsa) },
                { StringTable.Get(151) + KeySize.Bits1024.Value.ToString(), new CipherSuite(new ComplexName(StringTable.Get(151), KeyCategory.Classic, CipherSuiteName.Rsa, AsymmetricKeyAlgorithmId.RSA), KeyInfo.ForRsa(KeySize.Bits1024), KeyExchangeFactory.Rsa) },
                { StringTable.Get(151) + KeySize.Bits2048.Value.ToString(), new CipherSuite(new ComplexName(StringTable.Get(151), KeyCategory.Classic, CipherSuiteName.Rsa, AsymmetricKeyAlgorithmId.RSA), KeyInfo.ForRsa(KeySize.Bits2048), KeyExchangeFactory.Rsa) },
                { StringTable.Get(151) + KeySize.Bits3072.Value.ToString(), new CipherSuite(new ComplexName(StringTable.Get(151), KeyCategory.Classic, CipherSuiteName.Rsa, AsymmetricKeyAlgorithmId.RSA), KeyInfo.ForRsa(KeySize.Bits3072), KeyExchangeFactory.Rsa) },
                { StringTable.Get(151) + KeySize.Bits4096.Value.ToString(), new CipherSuite(new ComplexName(StringTable.Get(151), KeyCategory.Classic, CipherSuiteName.Rsa, AsymmetricKeyAlgorithmId.RSA), KeyInfo.ForRsa(KeySize.Bits4096), KeyExchangeFactory.Rsa) },
                { StringTable.Get(151) + KeySize.Bits8192.Value.ToString(), new CipherSuite(new ComplexName(StringTable.Get(151), KeyCategory.Classic, CipherSuiteName.Rsa, AsymmetricKeyAlgorithmId.RSA), KeyInfo.ForRsa(KeySize.Bits8192), KeyExchangeFactory.Rsa) },
                { StringTable.Get(235) + KeySize.Bits512.Value.ToString(), new CipherSuite(new ComplexName(StringTable.Get(235), KeyCategory.Classic, CipherSuiteName.Dsa, AsymmetricKeyAlgorithmId.DSA), KeyInfo.ForDsa(KeySize.Bits512), KeyExchangeFactory.Dsa) },
                { StringTable.Get(235) + KeySize.Bits1024.Value.ToString(), new CipherSuite(new ComplexName(StringTable.Get(235), KeyCategory.Classic, CipherSuiteName.Dsa, AsymmetricKeyAlgorithmId.DSA), KeyInfo.ForDsa(KeySize.Bits1024), KeyExchangeFactory.Dsa) },
                { StringTable.Get(55355), new CipherSuite(ed25519, KeyInfo.FromComplexName(ed25519, KeySize.Bits255), KeyExchangeFactory.Ecdsa, AreEdwardsCurvesAvailable) },
                { StringTable.Get(295), new CipherSuite(curve25519, KeyInfo.FromComplexName(curve25519, KeySize.Bits255), KeyExchangeFactory.Ecdh, AreEdwardsCurvesAvailable) },
                { StringTable.Get(255) + KeySize.Bits512.Value.ToString(), new CipherSuite(diffieHellman, KeyInfo.ForDiffieHellman(diffieHellman, KeySize.Bits512), KeyExchangeFactory.DiffieHellman) },
                { StringTable.Get(255) + KeySize.Bits1024.Value.ToString(), new CipherSuite(diffieHellman, KeyInfo.ForDiffieHellman(diffieHellman, KeySize.Bits1024), KeyExchangeFactory.DiffieHellman) },
                { StringTable.Get(255) + KeySize.Bits2048.Value.ToString(), new CipherSuite(diffieHellman, KeyInfo.ForDiffieHellman(diffieHellman, KeySize.Bits2048), KeyExchangeFactory.DiffieHellman) },
                { StringTable.Get(255) + KeySize.Bits3072.Value.ToString(), new CipherSuite(diffieHellman, KeyInfo.ForDiffieHellman(diffieHellman, KeySize.Bits3072), KeyExchangeFactory.DiffieHellman) },
            });
        }

        private static bool AreExtraCurvesAvailable()
        {
            // Extra curves count as available only outside FIPS mode and when CurveSupport reports
            // them. The check runs on every IsSupported call of the suites that use it.
            return !PlatformSupport.IsFipsMode && CurveSupport.AreExtraCurvesSupported();
        }

        private static bool AreEdwardsCurvesAvailable()
        {
            // Same rule for Edwards curves: they are available only outside FIPS mode and when
            // CurveSupport reports Edwards support.
            return !PlatformSupport.IsFipsMode && CurveSupport.AreEdwardsCurvesSupported();
        }

        /// <summary>
        /// Keys of s_pools: Signing, Encryption and KeyAgreement each name one category list.
        /// </summary>
        private enum HashSetId
        {
            None = 0,
            Signing = 1,
            Encryption = 2,
            KeyAgreement = 3,
        }
    }
}
