/*
 * Keeps a process-wide registry of asymmetric key algorithm descriptions, each pairing a cmzbd
 * descriptor with a thyry key description and a factory delegate from AlgorithmFactories. The
 * static constructor runs Initialize. When espsh.evyve is true, Initialize builds the name table,
 * a two-way counterpart map between key-exchange and signature entries, and three category sets.
 * FromName resolves names against that table and, for unknown names with a known prefix, parses
 * key info and registers a new entry on the fly; FromParameters derives a name and goes through
 * FromName. Instance flags such as IsSignature ask the static category sets, and CreateAlgorithm
 * hands the instance to its stored factory.
 */
using Rebex.Security.Cryptography;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace uvsbr
{
    internal class KeyAlgorithmInfo
    {
        #region -- Supported Algorithms ---------------------------------------
        /// <summary>
        /// Maps names to instances. RegisterAlgorithms fills it and the Add methods extend it. It
        /// uses the default ordinal, case-sensitive comparer, so FromName's exact lookup is
        /// case-sensitive while its prefix tests are not.
        /// </summary>
        private static ConcurrentDictionary<string, KeyAlgorithmInfo> algorithmsByName;
        #endregion

        #region -- Counterpart Algorithms -------------------------------------
        /// <summary>
        /// Maps key exchange algorithms to their signature counterparts and back.
        /// </summary>  
        private static ConcurrentDictionary<KeyAlgorithmInfo, KeyAlgorithmInfo> counterparts;
        #endregion

        #region -- Algorithm Categories ---------------------------------------
        /// <summary>
        /// Sets of algorithms grouped by their usage.
        /// </summary>  
        private static ConcurrentDictionary<Category, rciqk<KeyAlgorithmInfo>> categories;

        private enum Category
        {
            None = 0,
            Signature = 1,
            Encryption = 2,
            KeyExchange = 3,
        }
        #endregion

        #region -- Construction -----------------------------------------------
        /// <summary>
        /// Called by CreateAlgorithm with this instance; the constructor rejects null.
        /// </summary>
        private readonly Func<KeyAlgorithmInfo, gywgc> algorithmFactory;
        private readonly Func<bool> isKeyExchangeFunc;
        private readonly Func<bool> isSignatureFunc;
        private readonly Func<bool> isEncryptionFunc;
        private readonly Func<bool> isSupportedFunc;
        private Lazy<nbbwb> algorithmIdentifier;
        private cmzbd complexName;
        private thyry keyInfo;

        /// <summary>
        /// Runs before the first use of any static member, so the tables are built before FromName
        /// is first called, or stay unassigned when espsh.evyve is false.
        /// </summary>
        static KeyAlgorithmInfo()
        {
            Initialize();
        }

        /// <summary>
        /// Uses a support check that always returns true, so IsSupported then depends only on
        /// espsh.evyve.
        /// </summary>
        public KeyAlgorithmInfo(cmzbd complexName, thyry keyInfo, Func<KeyAlgorithmInfo, gywgc> algFactory)
            : this(complexName, keyInfo, algFactory, () => true)
        {
        }

        /// <summary>
        /// A null descriptor, key info or factory throws ArgumentNullException. isSupportedFunc is
        /// not checked; it is only invoked when IsSupported is read while espsh.evyve is true.
        /// </summary>
        public KeyAlgorithmInfo(cmzbd complexName, thyry keyInfo, Func<KeyAlgorithmInfo, gywgc> algFactory, Func<bool> isSupportedFunc)
        {
            if (complexName == null)
            {
                throw new ArgumentNullException(ay.bs(54985));
            }

            if (keyInfo == null)
            {
                throw new ArgumentNullException(ay.bs(54997));
            }

            if (algFactory == null)
            {
                throw new ArgumentNullException(ay.bs(55005));
            }

            this.ComplexName = complexName;
            this.KeyInfo = keyInfo;
            this.algorithmFactory = algFactory;

            // These predicates are bound to this instance and read the static category sets, not
            // any constructor argument, so their answers follow what the registry holds.
            this.isSignatureFunc = new Func<bool>(this.CheckSignature);
            this.isKeyExchangeFunc = new Func<bool>(this.CheckKeyExchange);
            this.isEncryptionFunc = new Func<bool>(this.CheckEncryption);

            this.isKeyExchangeFunc = dvzvo.laarp(this.isKeyExchangeFunc);
            this.isSignatureFunc = dvzvo.laarp(this.isSignatureFunc);
            this.isEncryptionFunc = dvzvo.laarp(this.isEncryptionFunc);

            this.isSupportedFunc = isSupportedFunc;
            this.algorithmIdentifier = new Lazy<nbbwb>(this.CreateAlgorithmIdentifier, System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);
        }
        #endregion

        #region -- Properties -------------------------------------------------
        /// <summary>
        /// Gets a value indicating whether the algorithm is a signature algorithm.
        /// </summary>
        /// <value>
        /// <c>true</c> if the algorithm is a signature algorithm; otherwise, <c>false</c>.
        /// </value>
        public bool IsSignature
        {
            get
            {
                // The answer comes from CheckSignature, i.e. from the signature set, which
                // RegisterSignatureAlgorithms, AddRsa and AddDsa fill.
                return this.isSignatureFunc();
            }
        }

        /// <summary>
        /// Gets a value indicating whether the algorithm is a key exchange algorithm.
        /// </summary>
        /// <value>
        /// <c>true</c> if the algorithm is a key exchange algorithm; otherwise, <c>false</c>.
        /// </value>
        public bool IsKeyExchange
        {
            get
            {
                // The key-exchange set is filled by RegisterKeyExchangeAlgorithms and
                // AddDiffieHellman.
                return this.isKeyExchangeFunc();
            }
        }

        /// <summary>
        /// Gets a value indicating whether the algorithm is an encryption algorithm.
        /// </summary>
        /// <value>
        /// <c>true</c> if the algorithm is an encryption algorithm; otherwise, <c>false</c>.
        /// </value>
        public bool IsEncryption
        {
            get
            {
                // Only entries built with the prefix CreateRsa uses are put in the encryption set,
                // by RegisterEncryptionAlgorithms and AddRsa.
                return this.isEncryptionFunc();
            }
        }

        /// <summary>
        /// Built from AlgorithmOid on the first read and cached. ExecutionAndPublication makes
        /// concurrent first readers share one nbbwb, with the factory run at most once.
        /// </summary>
        public nbbwb AlgorithmIdentifier
        {
            get
            {
                return this.algorithmIdentifier.Value;
            }
        }

        public bool IsSupported
        {
            get
            {
                // Short-circuits: the per-entry check runs only when espsh.evyve is true. That
                // check is always true by default, or one of the curve checks set by
                // RegisterAlgorithms.
                return espsh.evyve && this.isSupportedFunc();
            }
        }

        /// <summary>
        /// Gets the complex name.
        /// </summary>
        /// <value>
        /// The complex name.
        /// </value>
        public cmzbd ComplexName
        {
            get
            {
                return this.complexName;
            }

            private set
            {
                this.complexName = value;
            }
        }

        /// <summary>
        /// Gets the key info.
        /// </summary>
        /// <value>
        /// The key info.
        /// </value>
        public thyry KeyInfo
        {
            get
            {
                return this.keyInfo;
            }

            private set
            {
                this.keyInfo = value;
            }
        }

        /// <summary>
        /// Gets the object identifier.
        /// </summary>
        /// <value>
        /// The object identifier.
        /// </value>
        public zvqjl AlgorithmOid
        {
            get
            {
                // Taken from the descriptor, so entries sharing a descriptor, such as the four
                // Diffie-Hellman ones, share an OID and differ only in KeyInfo.
                return this.ComplexName.zoigx;
            }
        }

        /// <summary>
        /// Gets the base asymmetric algorithm.
        /// </summary>
        /// <value>
        /// The base asymmetric algorithm.
        /// </value>
        public AsymmetricKeyAlgorithmId BaseAlgorithm
        {
            get
            {
                return this.ComplexName.aqlro;
            }
        }

        /// <summary>
        /// Adds an empty set on first access. GetOrAdd stores a single set per category even if two
        /// threads race, so all callers see the same set. It relies on RegisterAll having assigned
        /// categories.
        /// </summary>
        private static rciqk<KeyAlgorithmInfo> KeyExchangeAlgorithms
        {
            get
            {
                return categories.GetOrAdd(Category.KeyExchange, category => new rciqk<KeyAlgorithmInfo>());
            }
        }

        private static rciqk<KeyAlgorithmInfo> SignatureAlgorithms
        {
            get
            {
                return categories.GetOrAdd(Category.Signature, category => new rciqk<KeyAlgorithmInfo>());
            }
        }

        private static rciqk<KeyAlgorithmInfo> EncryptionAlgorithms
        {
            get
            {
                return categories.GetOrAdd(Category.Encryption, category => new rciqk<KeyAlgorithmInfo>());
            }
        }
        #endregion

        #region -- Public Methods ---------------------------------------------
        /// <summary>
        /// Resolves in three steps. First an exact lookup; then, if the name starts
        /// case-insensitively with the prefix that CreateRsa, CreateDsa or CreateDiffieHellman uses
        /// as its descriptor name, a new entry is parsed and registered; otherwise the result is
        /// null. The result is also always null when espsh.evyve is false. Example: the CreateRsa
        /// prefix followed by a suffix not among the six preregistered ones misses the table,
        /// matches the first test and reaches AddRsa, which returns null if thyry.vjuia cannot
        /// parse the name.
        /// </summary>
        public static KeyAlgorithmInfo FromName(string name)
        {
            if (name == null)
            {
                throw new ArgumentNullException(ay.bs(54985));
            }

            if (espsh.evyve)
            {
                KeyAlgorithmInfo result = null;
                KeyAlgorithmInfo found = TryFind(name);
                result = found;

                if (result != null)
                {
                    return result;
                }

                // The prefixes are tested in this order, so a name matching more than one goes to
                // the first match.
                if (name.StartsWith(ay.bs(3525), StringComparison.OrdinalIgnoreCase))
                {
                    return AddRsa(name);
                }

                if (name.StartsWith(ay.bs(3529), StringComparison.OrdinalIgnoreCase))
                {
                    return AddDsa(name);
                }

                if (name.StartsWith(ay.bs(3549), StringComparison.OrdinalIgnoreCase))
                {
                    return AddDiffieHellman(name);
                }
            }

            return null;
        }

        /// <summary>
        /// A null argument throws ArgumentNullException, and one for which eylmp() is true throws
        /// ArgumentException. Otherwise GetName builds a name and FromName resolves it, so the
        /// result may be an existing entry, a newly registered one, or null.
        /// </summary>
        public static KeyAlgorithmInfo FromParameters(fqgyb parameters)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException(ay.bs(55018));
            }

            if (parameters.eylmp())
            {
                throw new ArgumentException(ay.bs(55018));
            }

            if (espsh.evyve)
            {
                return KeyAlgorithmInfo.FromName(KeyAlgorithmInfo.GetName(parameters));
            }
            return null;
        }

        /// <summary>
        /// The lookup is by reference, because the class defines no Equals override. Only instances
        /// obtained from the registry find a counterpart; any other instance gets null.
        /// </summary>
        public virtual KeyAlgorithmInfo GetCounterpart(
        )
        {
            return KeyAlgorithmInfo.FindCounterpart(this);
        }

        /// <summary>
        /// With the AlgorithmFactories delegates, every call constructs a new gywgc wrapping this
        /// instance.
        /// </summary>
        public virtual gywgc CreateAlgorithm()
        {
            return algorithmFactory(this);
        }
        #endregion

        #region -- Private Methods --------------------------------------------
        /// <summary>
        /// When espsh.evyve is false this returns at once and leaves every table unassigned;
        /// FromName and FromParameters check the same flag and return null.
        /// </summary>
        public static void Initialize(
        )
        {
            if (!espsh.evyve)
            {
                return;
            }

            RegisterAll();
        }

        /// <summary>
        /// The order matters. categories must exist before any category set is touched, and
        /// algorithmsByName must be filled before RegisterCounterparts and the three category
        /// registrations, which resolve names through FromName. A second call replaces every table
        /// with fresh instances, so objects obtained earlier are no longer what FromName returns.
        /// </summary>
        public static void RegisterAll(
        )
        {
            KeyAlgorithmInfo.categories = new ConcurrentDictionary<Category, rciqk<KeyAlgorithmInfo>>();
            RegisterAlgorithms();
            RegisterCounterparts();
            RegisterKeyExchangeAlgorithms();
            RegisterSignatureAlgorithms();
            RegisterEncryptionAlgorithms();
        }

        /// <summary>
        /// Only KeyInfo and AlgorithmOid appear in the text, formatted through ddbub.erzjk.
        /// </summary>
        public override string ToString()
        {
            return ddbub.erzjk(ay.bs(55036), this.KeyInfo, this.AlgorithmOid);
        }

        /// <summary>
        /// Lowercases the pzrpb text. When wrkil is set, ddbub.pwmtq joins it with constant pieces
        /// and htvlc; otherwise ddbub.sifuc joins it with mvstj. FromName then matches the result
        /// exactly or by prefix.
        /// </summary>
        private static string GetName(fqgyb parameters)
        {
            if (parameters.wrkil)
            {
                return ddbub.pwmtq(parameters.pzrpb.ToString().ToLowerInvariant(), ay.bs(22526), ay.bs(54565), ay.bs(22526), parameters.htvlc);
            }

            return ddbub.sifuc(parameters.pzrpb.ToString().ToLowerInvariant(), parameters.mvstj);
        }

        /// <summary>
        /// Only AddRsa uses this, for names outside the initial table; each entry gets its own new
        /// descriptor with the same OID as the preregistered RSA entries.
        /// </summary>
        private static KeyAlgorithmInfo CreateRsa(thyry keyInfo)
        {
            return new KeyAlgorithmInfo(new cmzbd(ay.bs(3525), vaiob.leyff, zvqjl.dgutr, AsymmetricKeyAlgorithmId.RSA), keyInfo, AlgorithmFactories.Rsa);
        }

        private static KeyAlgorithmInfo CreateDiffieHellman(thyry keyInfo)
        {
            return new KeyAlgorithmInfo(new cmzbd(ay.bs(3549), vaiob.fjwxh, zvqjl.csdpe, AsymmetricKeyAlgorithmId.DiffieHellman), keyInfo, AlgorithmFactories.DiffieHellman);
        }

        private static KeyAlgorithmInfo CreateDsa(thyry keyInfo)
        {
            return new KeyAlgorithmInfo(new cmzbd(ay.bs(3529), vaiob.leyff, zvqjl.xdhmu, AsymmetricKeyAlgorithmId.DSA), keyInfo, AlgorithmFactories.Dsa);
        }

        private static thyry ParseKeyInfo(string name)
        {
            return thyry.vjuia(name);
        }

        /// <summary>
        /// GetOrAdd publishes the entry so that concurrent callers with the same name all receive
        /// one instance. Only the caller whose instance won adds it to the signature and encryption
        /// sets, so each entry joins them once. A name whose key info does not parse returns null
        /// and registers nothing.
        /// </summary>
        private static KeyAlgorithmInfo AddRsa(string name)
        {
            thyry keyInfo = KeyAlgorithmInfo.ParseKeyInfo(name);

            if (keyInfo != null)
            {
                KeyAlgorithmInfo created = KeyAlgorithmInfo.CreateRsa(keyInfo);
                KeyAlgorithmInfo registered = KeyAlgorithmInfo.algorithmsByName.GetOrAdd(name, created);
                if (registered != created)
                {
                    return registered;
                }

                KeyAlgorithmInfo.AddSignature(created);
                KeyAlgorithmInfo.AddEncryption(created);

                return registered;
            }

            return null;
        }

        /// <summary>
        /// Same publish-once pattern as AddRsa, but the new entry joins only the signature set.
        /// </summary>
        private static KeyAlgorithmInfo AddDsa(string name)
        {
            thyry keyInfo = KeyAlgorithmInfo.ParseKeyInfo(name);

            if (keyInfo != null)
            {
                KeyAlgorithmInfo created = KeyAlgorithmInfo.CreateDsa(keyInfo);
                KeyAlgorithmInfo registered = KeyAlgorithmInfo.algorithmsByName.GetOrAdd(name, created);

                if (registered != created)
                {
                    return registered;
                }

                KeyAlgorithmInfo.AddSignature(created);
                return registered;
            }

            return null;
        }

        /// <summary>
        /// Same publish-once pattern; the new entry joins only the key-exchange set.
        /// </summary>
        private static KeyAlgorithmInfo AddDiffieHellman(string name)
        {
            thyry keyInfo = KeyAlgorithmInfo.ParseKeyInfo(name);

            if (keyInfo!= null)
            {
                KeyAlgorithmInfo created = KeyAlgorithmInfo.CreateDiffieHellman(keyInfo);
                KeyAlgorithmInfo registered = KeyAlgorithmInfo.algorithmsByName.GetOrAdd(name, created);
                if (registered != created)
                {
                    return registered;
                }

                KeyAlgorithmInfo.AddKeyExchange(created);
                return registered;
            }

            return null;
        }

        /// <summary>
        /// The set comes from the category getter, which creates it if missing.
        /// </summary>
        private static void AddSignature(KeyAlgorithmInfo algorithm)
        {
            KeyAlgorithmInfo.SignatureAlgorithms.sprst(algorithm);
        }

        private static void AddEncryption(KeyAlgorithmInfo algorithm)
        {
            KeyAlgorithmInfo.EncryptionAlgorithms.sprst(algorithm);
        }

        private static void AddKeyExchange(KeyAlgorithmInfo algorithm)
        {
            KeyAlgorithmInfo.KeyExchangeAlgorithms.sprst(algorithm);
        }

        /// <summary>
        /// This is a plain lookup with no prefix fallback, returning null for unknown names.
        /// </summary>
        private static KeyAlgorithmInfo TryFind(string name)
        {
            KeyAlgorithmInfo result = null;
            KeyAlgorithmInfo.algorithmsByName.TryGetValue(name, out result);
            return result;
        }

        /// <summary>
        /// These six names match keys RegisterAlgorithms built from the same prefix and eugnm qdket
        /// values, so each FromName call hits the exact lookup and returns the table's own
        /// instance.
        /// </summary>
        private static void RegisterEncryptionAlgorithms(
        )
        {
            KeyAlgorithmInfo.EncryptionAlgorithms.fgcrw(new KeyAlgorithmInfo[]
            {
                KeyAlgorithmInfo.FromName(ay.bs(3525) + eugnm.wznei.qdket.ToString()),
                KeyAlgorithmInfo.FromName(ay.bs(3525) + eugnm.gnjxd.qdket.ToString()),
                KeyAlgorithmInfo.FromName(ay.bs(3525) + eugnm.zprlw.qdket.ToString()),
                KeyAlgorithmInfo.FromName(ay.bs(3525) + eugnm.qykob.qdket.ToString()),
                KeyAlgorithmInfo.FromName(ay.bs(3525) + eugnm.bmzkx.qdket.ToString()),
                KeyAlgorithmInfo.FromName(ay.bs(3525) + eugnm.xrljv.qdket.ToString()),
            });
        }

        /// <summary>
        /// A null argument throws ArgumentNullException; otherwise the result is the paired entry,
        /// or null when none is mapped.
        /// </summary>
        private static KeyAlgorithmInfo FindCounterpart(KeyAlgorithmInfo algorithm)
        {
            if (algorithm == null)
            {
                throw new ArgumentNullException(ay.bs(54568));
            }

            KeyAlgorithmInfo result = null;
            KeyAlgorithmInfo.counterparts.TryGetValue(algorithm, out result);
            return result;
        }

        /// <summary>
        /// Sixteen entries: the eight with ECDSA descriptors, the six RSA names and the two DSA
        /// names. Set membership does not depend on IsSupported, so curve-gated entries are
        /// included too.
        /// </summary>
        private static void RegisterSignatureAlgorithms(
        )
        {
            KeyAlgorithmInfo.SignatureAlgorithms.fgcrw(new KeyAlgorithmInfo[]
            {
                KeyAlgorithmInfo.FromName(ay.bs(3244)),
                KeyAlgorithmInfo.FromName(ay.bs(3284)),
                KeyAlgorithmInfo.FromName(ay.bs(3324)),
                KeyAlgorithmInfo.FromName(ay.bs(887)),
                KeyAlgorithmInfo.FromName(ay.bs(908)),
                KeyAlgorithmInfo.FromName(ay.bs(937)),
                KeyAlgorithmInfo.FromName(ay.bs(3112)),
                KeyAlgorithmInfo.FromName(ay.bs(3525) + eugnm.wznei.qdket.ToString()),
                KeyAlgorithmInfo.FromName(ay.bs(3525) + eugnm.gnjxd.qdket.ToString()),
                KeyAlgorithmInfo.FromName(ay.bs(3525) + eugnm.zprlw.qdket.ToString()),
                KeyAlgorithmInfo.FromName(ay.bs(3525) + eugnm.qykob.qdket.ToString()),
                KeyAlgorithmInfo.FromName(ay.bs(3525) + eugnm.bmzkx.qdket.ToString()),
                KeyAlgorithmInfo.FromName(ay.bs(3525) + eugnm.xrljv.qdket.ToString()),
                KeyAlgorithmInfo.FromName(ay.bs(3529) + eugnm.wznei.qdket.ToString()),
                KeyAlgorithmInfo.FromName(ay.bs(3529) + eugnm.gnjxd.qdket.ToString()),
                KeyAlgorithmInfo.FromName(ay.bs(54589)),
            });
        }

        /// <summary>
        /// Eight entries with ECDH descriptors plus four Diffie-Hellman names, again regardless of
        /// IsSupported.
        /// </summary>
        private static void RegisterKeyExchangeAlgorithms(
        )
        {
            KeyAlgorithmInfo.KeyExchangeAlgorithms.fgcrw(new KeyAlgorithmInfo[]
            {
                KeyAlgorithmInfo.FromName(ay.bs(824)),
                KeyAlgorithmInfo.FromName(ay.bs(845)),
                KeyAlgorithmInfo.FromName(ay.bs(866)),
                KeyAlgorithmInfo.FromName(ay.bs(990)),
                KeyAlgorithmInfo.FromName(ay.bs(1012)),
                KeyAlgorithmInfo.FromName(ay.bs(530)),
                KeyAlgorithmInfo.FromName(ay.bs(804)),
                KeyAlgorithmInfo.FromName(ay.bs(3093)),
                KeyAlgorithmInfo.FromName(ay.bs(3549) + eugnm.wznei.qdket.ToString()),
                KeyAlgorithmInfo.FromName(ay.bs(3549) + eugnm.gnjxd.qdket.ToString()),
                KeyAlgorithmInfo.FromName(ay.bs(3549) + eugnm.zprlw.qdket.ToString()),
                KeyAlgorithmInfo.FromName(ay.bs(3549) + eugnm.qykob.qdket.ToString()),
            });
        }

        /// <summary>
        /// Each ECDH name is paired with an ECDSA name. Every pair is then added reversed, so
        /// FindCounterpart works from either side; the map ends with sixteen entries. The reversed
        /// pairs are collected first so the loop never enumerates its own additions. They go in
        /// through ICollection.Add, which throws if a key already exists, so no name may appear on
        /// both sides.
        /// </summary>
        private static void RegisterCounterparts()
        {
            var map = new ConcurrentDictionary<KeyAlgorithmInfo, KeyAlgorithmInfo>(new Dictionary<KeyAlgorithmInfo, KeyAlgorithmInfo>
            {
                { FromName(ay.bs(824)), FromName(ay.bs(3244)) },
                { FromName(ay.bs(845)), FromName(ay.bs(3284)) },
                { FromName(ay.bs(866)), FromName(ay.bs(3324)) },
                { FromName(ay.bs(990)), FromName(ay.bs(887)) },
                { FromName(ay.bs(1012)), FromName(ay.bs(908)) },
                { FromName(ay.bs(530)), FromName(ay.bs(937)) },
                { FromName(ay.bs(804)), FromName(ay.bs(3112)) },
                { FromName(ay.bs(3093)), FromName(ay.bs(54589)) },
            });

            var reversed = new List<KeyValuePair<KeyAlgorithmInfo, KeyAlgorithmInfo>>();
            foreach (var pair in map)
            {
                reversed.Add(new KeyValuePair<KeyAlgorithmInfo, KeyAlgorithmInfo>(pair.Value, pair.Key));
            }

            reversed.ForEach(pair => ((ICollection<KeyValuePair<KeyAlgorithmInfo, KeyAlgorithmInfo>>)map).Add(pair));
            KeyAlgorithmInfo.counterparts = map;
        }

        /// <summary>
        /// Holds eight ECDH and eight ECDSA entries with thyry.rtkto key info, and six RSA
        /// (thyry.zwnml) and two DSA (thyry.knyio) entries keyed by prefix plus an eugnm qdket. It
        /// also holds four Diffie-Hellman entries sharing one descriptor (thyry.povvf). The first
        /// three ECDH and ECDSA entries use the always-true support check; the two using
        /// eugnm.wmxwj use IsCurve448Supported and the rest IsCurveSupported.
        /// </summary>
        private static void RegisterAlgorithms()
        {
            var ecdh1 = new cmzbd(ay.bs(824), vaiob.fjwxh, zvqjl.pfgrw, AsymmetricKeyAlgorithmId.ECDH);
            var ecdh2 = new cmzbd(ay.bs(845), vaiob.fjwxh, zvqjl.jzybm, AsymmetricKeyAlgorithmId.ECDH);
            var ecdh3 = new cmzbd(ay.bs(866), vaiob.fjwxh, zvqjl.hayyj, AsymmetricKeyAlgorithmId.ECDH);
            var ecdsa1 = new cmzbd(ay.bs(3244), vaiob.rqjwn, zvqjl.bdxnu, AsymmetricKeyAlgorithmId.ECDsa);
            var ecdsa2 = new cmzbd(ay.bs(3284), vaiob.rqjwn, zvqjl.donkz, AsymmetricKeyAlgorithmId.ECDsa);
            var ecdsa3 = new cmzbd(ay.bs(3324), vaiob.rqjwn, zvqjl.hzijc, AsymmetricKeyAlgorithmId.ECDsa);
            var ecdh4 = new cmzbd(ay.bs(990), vaiob.yqzyz, zvqjl.iwcic, AsymmetricKeyAlgorithmId.ECDH);
            var ecdh5 = new cmzbd(ay.bs(1012), vaiob.yqzyz, zvqjl.sygxs, AsymmetricKeyAlgorithmId.ECDH);
            var ecdh6 = new cmzbd(ay.bs(530), vaiob.yqzyz, zvqjl.nnflz, AsymmetricKeyAlgorithmId.ECDH);
            var ecdh7 = new cmzbd(ay.bs(3093), vaiob.yqzyz, zvqjl.jnagd, AsymmetricKeyAlgorithmId.ECDH);
            var ecdsa4 = new cmzbd(ay.bs(887), vaiob.fqnjz, zvqjl.yimvw, AsymmetricKeyAlgorithmId.ECDsa);
            var ecdsa5 = new cmzbd(ay.bs(908), vaiob.fqnjz, zvqjl.nppio, AsymmetricKeyAlgorithmId.ECDsa);
            var ecdsa6 = new cmzbd(ay.bs(937), vaiob.fqnjz, zvqjl.wfkdx, AsymmetricKeyAlgorithmId.ECDsa);
            var ecdh8 = new cmzbd(ay.bs(804), vaiob.yqzyz, zvqjl.elreq, AsymmetricKeyAlgorithmId.ECDH);
            var ecdsa7 = new cmzbd(ay.bs(3112), vaiob.fqnjz, zvqjl.zyzyh, AsymmetricKeyAlgorithmId.ECDsa);
            var ecdsa8 = new cmzbd(ay.bs(54589), vaiob.fqnjz, zvqjl.fmmze, AsymmetricKeyAlgorithmId.ECDsa);
            var diffieHellman = new cmzbd(ay.bs(3549), vaiob.fjwxh, zvqjl.csdpe, AsymmetricKeyAlgorithmId.DiffieHellman);

            // The table is copied from a Dictionary initializer, so a repeated key would throw
            // ArgumentException during static initialization.
            KeyAlgorithmInfo.algorithmsByName = new ConcurrentDictionary<string, KeyAlgorithmInfo>(new Dictionary<string, KeyAlgorithmInfo>
            {
                { ay.bs(824), new KeyAlgorithmInfo(ecdh1, thyry.rtkto(ecdh1, eugnm.fbdts), AlgorithmFactories.EcKeyExchange) },
                { ay.bs(845), new KeyAlgorithmInfo(ecdh2, thyry.rtkto(ecdh2, eugnm.nbdlv), AlgorithmFactories.EcKeyExchange) },
                { ay.bs(866), new KeyAlgorithmInfo(ecdh3, thyry.rtkto(ecdh3, eugnm.ugvxe), AlgorithmFactories.EcKeyExchange) },
                { ay.bs(3244), new KeyAlgorithmInfo(ecdsa1, thyry.rtkto(ecdsa1, eugnm.fbdts), AlgorithmFactories.EcSignature) },
                { ay.bs(3284), new KeyAlgorithmInfo(ecdsa2, thyry.rtkto(ecdsa2, eugnm.nbdlv), AlgorithmFactories.EcSignature) },
                { ay.bs(3324), new KeyAlgorithmInfo(ecdsa3, thyry.rtkto(ecdsa3, eugnm.ugvxe), AlgorithmFactories.EcSignature) },
                { ay.bs(990), new KeyAlgorithmInfo(ecdh4, thyry.rtkto(ecdh4, eugnm.fbdts), AlgorithmFactories.EcKeyExchange, IsCurveSupported) },
                { ay.bs(1012), new KeyAlgorithmInfo(ecdh5, thyry.rtkto(ecdh5, eugnm.nbdlv), AlgorithmFactories.EcKeyExchange, IsCurveSupported) },
                { ay.bs(530), new KeyAlgorithmInfo(ecdh6, thyry.rtkto(ecdh6, eugnm.wznei), AlgorithmFactories.EcKeyExchange, IsCurveSupported) },
                { ay.bs(887), new KeyAlgorithmInfo(ecdsa4, thyry.rtkto(ecdsa4, eugnm.fbdts), AlgorithmFactories.EcSignature, IsCurveSupported) },
                { ay.bs(908), new KeyAlgorithmInfo(ecdsa5, thyry.rtkto(ecdsa5, eugnm.nbdlv), AlgorithmFactories.EcSignature, IsCurveSupported) },
                { ay.bs(937), new KeyAlgorithmInfo(ecdsa6, thyry.rtkto(ecdsa6, eugnm.wznei), AlgorithmFactories.EcSignature, IsCurveSupported) },
                { ay.bs(804), new KeyAlgorithmInfo(ecdh8, thyry.rtkto(ecdh8, eugnm.fbdts), AlgorithmFactories.EcKeyExchange, IsCurveSupported) },
                { ay.bs(3112), new KeyAlgorithmInfo(ecdsa7, thyry.rtkto(ecdsa7, eugnm.fbdts), AlgorithmFactories.EcSignature, IsCurveSupported) },
                { ay.bs(3525) + eugnm.wznei.qdket, new KeyAlgorithmInfo(new cmzbd(ay.bs(3525), vaiob.leyff, zvqjl.dgutr, AsymmetricKeyAlgorithmId.RSA), thyry.zwnml(eugnm.wznei), AlgorithmFactories.Rsa) },
                { ay.bs(3525) + eugnm.gnjxd.qdket, new KeyAlgorithmInfo(new cmzbd(ay.bs(3525), vaiob.leyff, zvqjl.dgutr, AsymmetricKeyAlgorithmId.RSA), thyry.zwnml(eugnm.gnjxd), AlgorithmFactories.Rsa) },
                { ay.bs(3525) + eugnm.zprlw.qdket, new KeyAlgorithmInfo(new cmzbd(ay.bs(3525), vaiob.leyff, zvqjl.dgutr, AsymmetricKeyAlgorithmId.RSA), thyry.zwnml(eugnm.zprlw), AlgorithmFactories.Rsa) },
                { ay.bs(3525) + eugnm.qykob.qdket, new KeyAlgorithmInfo(new cmzbd(ay.bs(3525), vaiob.leyff, zvqjl.dgutr, AsymmetricKeyAlgorithmId.RSA), thyry.zwnml(eugnm.qykob), AlgorithmFactories.Rsa) },
                { ay.bs(3525) + eugnm.bmzkx.qdket, new KeyAlgorithmInfo(new cmzbd(ay.bs(3525), vaiob.leyff, zvqjl.dgutr, AsymmetricKeyAlgorithmId.RSA), thyry.zwnml(eugnm.bmzkx), AlgorithmFactories.Rsa) },
                { ay.bs(3525) + eugnm.xrljv.qdket, new KeyAlgorithmInfo(new cmzbd(ay.bs(3525), vaiob.leyff, zvqjl.dgutr, AsymmetricKeyAlgorithmId.RSA), thyry.zwnml(eugnm.xrljv), AlgorithmFactories.Rsa) },
                { ay.bs(3529) + eugnm.wznei.qdket, new KeyAlgorithmInfo(new cmzbd(ay.bs(3529), vaiob.leyff, zvqjl.xdhmu, AsymmetricKeyAlgorithmId.DSA), thyry.knyio(eugnm.wznei), AlgorithmFactories.Dsa) },
                { ay.bs(3529) + eugnm.gnjxd.qdket, new KeyAlgorithmInfo(new cmzbd(ay.bs(3529), vaiob.leyff, zvqjl.xdhmu, AsymmetricKeyAlgorithmId.DSA), thyry.knyio(eugnm.gnjxd), AlgorithmFactories.Dsa) },
                { ay.bs(54589), new KeyAlgorithmInfo(ecdsa8, thyry.rtkto(ecdsa8, eugnm.wmxwj), AlgorithmFactories.EcSignature, IsCurve448Supported) },
                { ay.bs(3093), new KeyAlgorithmInfo(ecdh7, thyry.rtkto(ecdh7, eugnm.wmxwj), AlgorithmFactories.EcKeyExchange, IsCurve448Supported) },
                { ay.bs(3549) + eugnm.wznei.qdket, new KeyAlgorithmInfo(diffieHellman, thyry.povvf(diffieHellman, eugnm.wznei), AlgorithmFactories.DiffieHellman) },
                { ay.bs(3549) + eugnm.gnjxd.qdket, new KeyAlgorithmInfo(diffieHellman, thyry.povvf(diffieHellman, eugnm.gnjxd), AlgorithmFactories.DiffieHellman) },
                { ay.bs(3549) + eugnm.zprlw.qdket, new KeyAlgorithmInfo(diffieHellman, thyry.povvf(diffieHellman, eugnm.zprlw), AlgorithmFactories.DiffieHellman) },
                { ay.bs(3549) + eugnm.qykob.qdket, new KeyAlgorithmInfo(diffieHellman, thyry.povvf(diffieHellman, eugnm.qykob), AlgorithmFactories.DiffieHellman) },
            });
        }

        /// <summary>
        /// The curve checks return false whenever espsh.ojhii is set, without consulting dusma.
        /// </summary>
        private static bool IsCurveSupported()
        {
            return !espsh.ojhii && dusma.izioh();
        }

        private static bool IsCurve448Supported()
        {
            return !espsh.ojhii && dusma.acxlr();
        }

        /// <summary>
        /// Returns the signature set's ohevw result for this instance, so the answer depends on the
        /// set's current state rather than anything fixed at construction.
        /// </summary>
        private bool CheckSignature()
        {
            return KeyAlgorithmInfo.SignatureAlgorithms.ohevw(this);
        }

        private bool CheckKeyExchange()
        {
            return KeyAlgorithmInfo.KeyExchangeAlgorithms.ohevw(this);
        }

        private bool CheckEncryption()
        {
            return KeyAlgorithmInfo.EncryptionAlgorithms.ohevw(this);
        }

        /// <summary>
        /// Runs only inside the Lazy, wrapping AlgorithmOid in a new nbbwb.
        /// </summary>
        private nbbwb CreateAlgorithmIdentifier()
        {
            return new nbbwb(this.AlgorithmOid);
        }
        #endregion
    }
}
