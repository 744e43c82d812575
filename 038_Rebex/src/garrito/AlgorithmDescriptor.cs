/*
 * Keeps a process-wide registry of asymmetric algorithm descriptors, each pairing a name record
 * (mubfv) with key information (lcsck) and a factory that builds the algorithm object. RegisterAll
 * runs from the static constructor when pulzd.cqwxx is true. It fills a name-to-descriptor table,
 * pairs descriptors with counterparts, and then fills three role sets (signature, key exchange,
 * encryption) by looking names up through GetByName. Callers resolve descriptors by name or by an
 * ofkkc key algorithm. A name that misses the table but starts with the RSA, DSA or Diffie-Hellman
 * name prefix is parsed and registered on demand. A descriptor's roles come from delegates that
 * test membership in the shared sets, not from flags passed to the constructor.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Rebex.Security.Cryptography;

namespace garrito
{
    /// <summary>
    /// No Equals or GetHashCode override is declared here, so the counterpart map compares
    /// descriptors by reference and only matches the exact instances stored in the name table.
    /// </summary>
    internal class AlgorithmDescriptor
    {
        /// <summary>
        /// Lookups use the default string comparer, so they are exact and case-sensitive.
        /// RegisterKnownAlgorithms replaces the whole table, and the Register* methods add prefix
        /// names to it later.
        /// </summary>
        private static ConcurrentDictionary<string, AlgorithmDescriptor> s_algorithmsByName;

        /// <summary>
        /// Each of the eight seeded pairs is stored in both directions, so a lookup from either
        /// side finds the other.
        /// </summary>
        private static ConcurrentDictionary<AlgorithmDescriptor, AlgorithmDescriptor> s_counterparts;

        /// <summary>
        /// Holds one set per AlgorithmSet role. The role properties create each set lazily, and
        /// RegisterAll replaces the whole dictionary.
        /// </summary>
        private static ConcurrentDictionary<AlgorithmSet, xrzor<AlgorithmDescriptor>> s_algorithmSets;

        /// <summary>
        /// CreateAlgorithm calls this with the descriptor itself; the values passed in are the
        /// AlgorithmFactories members.
        /// </summary>
        private readonly Func<AlgorithmDescriptor, cxiqo> _factory;

        private readonly Func<bool> _isKeyExchange;

        private readonly Func<bool> _isSignature;

        private readonly Func<bool> _isEncryption;

        /// <summary>
        /// IsSupported consults this check only when pulzd.cqwxx is true.
        /// </summary>
        private readonly Func<bool> _isSupported;

        private mubfv _complexName;

        private lcsck _keyInfo;

        /// <summary>
        /// Runs before any static member is first used, so when registration is enabled the tables
        /// exist before the first lookup.
        /// </summary>
        static AlgorithmDescriptor()
        {
            EnsureRegistered();
        }

        public static void EnsureRegistered()
        {
            // When pulzd.cqwxx is false nothing is registered and the static tables stay unset.
            // GetByName and GetByKeyAlgorithm test the same flag and return null without reading
            // them.
            if (!pulzd.cqwxx)
            {
                return;
            }
            RegisterAll();
        }

        /// <summary>
        /// The descriptor made here always reports support, limited only by the pulzd.cqwxx gate in
        /// IsSupported.
        /// </summary>
        public AlgorithmDescriptor(mubfv complexName, lcsck keyInfo, Func<AlgorithmDescriptor, cxiqo> algFactory)
            : this(complexName, keyInfo, algFactory, () => true)
        {
        }

        public AlgorithmDescriptor(mubfv complexName, lcsck keyInfo, Func<AlgorithmDescriptor, cxiqo> algFactory, Func<bool> isSupportedFunc)
        {
            if (complexName == null)
            {
                throw new ArgumentNullException(az.bp(523));
            }
            if (keyInfo == null)
            {
                throw new ArgumentNullException(az.bp(535));
            }
            if (algFactory == null)
            {
                throw new ArgumentNullException(az.bp(543));
            }
            ComplexName = complexName;
            KeyInfo = keyInfo;
            _factory = algFactory;
            // Roles are not fixed here. These delegates test membership in the shared sets, and
            // for the seeded descriptors those sets are filled only after construction, later in
            // RegisterAll.
            _isSignature = IsInSignatureSet;
            _isKeyExchange = IsInKeyExchangeSet;
            _isEncryption = IsInEncryptionSet;
            // Each membership delegate is passed through ujrxu.fjtnr, and the returned delegate
            // replaces it; the role properties call only the returned one.
            _isKeyExchange = ujrxu.fjtnr(_isKeyExchange);
            _isSignature = ujrxu.fjtnr(_isSignature);
            _isEncryption = ujrxu.fjtnr(_isEncryption);
            _isSupported = isSupportedFunc;
        }

        public bool IsSignatureAlgorithm => _isSignature();

        public bool IsKeyExchangeAlgorithm => _isKeyExchange();

        public bool IsEncryptionAlgorithm => _isEncryption();

        public bool IsSupported
        {
            get
            {
                // Support needs both the global pulzd.cqwxx gate and this descriptor's own check.
                if (pulzd.cqwxx)
                {
                    return _isSupported();
                }
                return false;
            }
        }

        public mubfv ComplexName
        {
            get
            {
                return _complexName;
            }
            private set
            {
                _complexName = value;
            }
        }

        public lcsck KeyInfo
        {
            get
            {
                return _keyInfo;
            }
            private set
            {
                _keyInfo = value;
            }
        }

        /// <summary>
        /// Identifier and AlgorithmId are read from the name record. Descriptors that share one
        /// mubfv, such as the four seeded Diffie-Hellman entries, therefore report the same values
        /// and differ only in KeyInfo.
        /// </summary>
        public ltnqx Identifier => ComplexName.txlvt;

        public AsymmetricKeyAlgorithmId AlgorithmId => ComplexName.sehwh;

        /// <summary>
        /// GetOrAdd creates an empty set on first access. Once s_algorithmSets exists, these
        /// properties never return null, even before the Register*Algorithms methods run.
        /// </summary>
        private static xrzor<AlgorithmDescriptor> KeyExchangeAlgorithms => s_algorithmSets.GetOrAdd(AlgorithmSet.KeyExchange, _ => new xrzor<AlgorithmDescriptor>());

        private static xrzor<AlgorithmDescriptor> SignatureAlgorithms => s_algorithmSets.GetOrAdd(AlgorithmSet.Signature, _ => new xrzor<AlgorithmDescriptor>());

        private static xrzor<AlgorithmDescriptor> EncryptionAlgorithms => s_algorithmSets.GetOrAdd(AlgorithmSet.Encryption, _ => new xrzor<AlgorithmDescriptor>());

        /// <summary>
        /// Resolves in three steps: an exact table hit, then on-demand registration by prefix,
        /// otherwise null. The prefix tests ignore case but the table lookup does not, so two names
        /// that differ only in case can be registered as separate descriptors if both parse.
        /// </summary>
        public static AlgorithmDescriptor GetByName(string p0)
        {
            if (p0 == null)
            {
                throw new ArgumentNullException(az.bp(523));
            }
            if (pulzd.cqwxx)
            {
                AlgorithmDescriptor descriptor = FindByName(p0);
                if (descriptor != null)
                {
                    return descriptor;
                }
                // Prefixes are tried in this order, so a name matching more than one goes to the
                // first matching registrar.
                if (p0.StartsWith(az.bp(47049), StringComparison.OrdinalIgnoreCase))
                {
                    return RegisterRsa(p0);
                }
                if (p0.StartsWith(az.bp(47053), StringComparison.OrdinalIgnoreCase))
                {
                    return RegisterDsa(p0);
                }
                if (p0.StartsWith(az.bp(47073), StringComparison.OrdinalIgnoreCase))
                {
                    return RegisterDiffieHellman(p0);
                }
            }
            return null;
        }

        public static AlgorithmDescriptor GetByKeyAlgorithm(ofkkc p0)
        {
            if (p0 == null)
            {
                throw new ArgumentNullException(az.bp(552));
            }
            // A key algorithm for which jgvob() returns true is rejected, using the same parameter
            // name as the null case.
            if (p0.jgvob())
            {
                throw new ArgumentException(az.bp(552));
            }
            if (pulzd.cqwxx)
            {
                // The rebuilt name is resolved exactly like a caller-supplied one, including
                // on-demand registration.
                return GetByName(BuildName(p0));
            }
            return null;
        }

        /// <summary>
        /// Returns null when this descriptor has no pair; only the sixteen curve descriptors seeded
        /// in RegisterCounterparts have one.
        /// </summary>
        public virtual AlgorithmDescriptor GetCounterpart()
        {
            return FindCounterpart(this);
        }

        public virtual cxiqo CreateAlgorithm()
        {
            return _factory(this);
        }

        /// <summary>
        /// The order of steps matters: counterparts and role sets both look descriptors up through
        /// GetByName, so the name table must be filled first. Calling this again replaces the
        /// tables and sets, and descriptors obtained earlier are then not members of the new sets.
        /// </summary>
        public static void RegisterAll()
        {
            // Replaced before anything is registered, so the role sets filled below start empty.
            s_algorithmSets = new ConcurrentDictionary<AlgorithmSet, xrzor<AlgorithmDescriptor>>();
            RegisterKnownAlgorithms();
            RegisterCounterparts();
            RegisterKeyExchangeAlgorithms();
            RegisterSignatureAlgorithms();
            RegisterEncryptionAlgorithms();
        }

        public override string ToString()
        {
            return jmgkx.xivjz(az.bp(574), KeyInfo, Identifier);
        }

        /// <summary>
        /// Builds the lookup name from the lowercased llmlo value. When hpbst is set, five parts
        /// are joined: that value, az.bp(38614), az.bp(743), az.bp(38614) again, and mnlsr.
        /// Otherwise the value is combined with qzmkx. Lowercasing matters because the table lookup
        /// is case-sensitive.
        /// </summary>
        private static string BuildName(ofkkc p0)
        {
            if (p0.hpbst)
            {
                return jmgkx.ahkln(new string[5]
                {
                    p0.llmlo.ToString().ToLowerInvariant(),
                    az.bp(38614),
                    az.bp(743),
                    az.bp(38614),
                    p0.mnlsr
                });
            }
            return jmgkx.okmid(p0.llmlo.ToString().ToLowerInvariant(), p0.qzmkx);
        }

        /// <summary>
        /// Used only for names registered on demand. Each call builds a new name record, whereas
        /// the seeded Diffie-Hellman entries share one.
        /// </summary>
        private static AlgorithmDescriptor CreateRsa(lcsck p0)
        {
            return new AlgorithmDescriptor(new mubfv(az.bp(47049), dyqwz.ldxbp, ltnqx.bzyff, AsymmetricKeyAlgorithmId.RSA), p0, AlgorithmFactories.Rsa);
        }

        private static AlgorithmDescriptor CreateDiffieHellman(lcsck p0)
        {
            return new AlgorithmDescriptor(new mubfv(az.bp(47073), dyqwz.lzgkb, ltnqx.lrkxe, AsymmetricKeyAlgorithmId.DiffieHellman), p0, AlgorithmFactories.DiffieHellman);
        }

        private static AlgorithmDescriptor CreateDsa(lcsck p0)
        {
            return new AlgorithmDescriptor(new mubfv(az.bp(47053), dyqwz.ldxbp, ltnqx.tkoju, AsymmetricKeyAlgorithmId.DSA), p0, AlgorithmFactories.Dsa);
        }

        private static lcsck ParseKeyInfo(string p0)
        {
            return lcsck.hxbbg(p0);
        }

        /// <summary>
        /// If another call stored a descriptor under the same name first, GetOrAdd returns that
        /// one. The newly built descriptor is then dropped without joining any set, so a name
        /// enters the role sets only through the call whose instance was stored.
        /// </summary>
        private static AlgorithmDescriptor RegisterRsa(string p0)
        {
            lcsck keyInfo = ParseKeyInfo(p0);
            // A name that lcsck.hxbbg cannot turn into key info yields null and registers nothing.
            if (keyInfo != null)
            {
                AlgorithmDescriptor created = CreateRsa(keyInfo);
                AlgorithmDescriptor b = s_algorithmsByName.GetOrAdd(p0, created);
                if (b != created)
                {
                    return b;
                }
                // RSA descriptors join both the signature and encryption sets, like the seeded RSA
                // names listed in RegisterSignatureAlgorithms and RegisterEncryptionAlgorithms.
                AddSignatureAlgorithm(created);
                AddEncryptionAlgorithm(created);
                return b;
            }
            return null;
        }

        private static AlgorithmDescriptor RegisterDsa(string p0)
        {
            lcsck keyInfo = ParseKeyInfo(p0);
            if (keyInfo != null)
            {
                AlgorithmDescriptor created = CreateDsa(keyInfo);
                AlgorithmDescriptor b = s_algorithmsByName.GetOrAdd(p0, created);
                if (b != created)
                {
                    return b;
                }
                // DSA joins only the signature set.
                AddSignatureAlgorithm(created);
                return b;
            }
            return null;
        }

        private static AlgorithmDescriptor RegisterDiffieHellman(string p0)
        {
            lcsck keyInfo = ParseKeyInfo(p0);
            if (keyInfo != null)
            {
                AlgorithmDescriptor created = CreateDiffieHellman(keyInfo);
                AlgorithmDescriptor b = s_algorithmsByName.GetOrAdd(p0, created);
                if (b != created)
                {
                    return b;
                }
                // Diffie-Hellman joins only the key-exchange set.
                AddKeyExchangeAlgorithm(created);
                return b;
            }
            return null;
        }

        private static void AddSignatureAlgorithm(AlgorithmDescriptor p0)
        {
            SignatureAlgorithms.etxum(p0);
        }

        private static void AddEncryptionAlgorithm(AlgorithmDescriptor p0)
        {
            EncryptionAlgorithms.etxum(p0);
        }

        private static void AddKeyExchangeAlgorithm(AlgorithmDescriptor p0)
        {
            KeyExchangeAlgorithms.etxum(p0);
        }

        private static AlgorithmDescriptor FindByName(string p0)
        {
            // On a miss, value keeps its default of null.
            s_algorithmsByName.TryGetValue(p0, out var value);
            return value;
        }

        private static void RegisterEncryptionAlgorithms()
        {
            // Adds the six seeded RSA names, the same six that RegisterSignatureAlgorithms adds.
            EncryptionAlgorithms.uomwl(GetByName(az.bp(47049) + jasgo.xfdbl.vvbbf), GetByName(az.bp(47049) + jasgo.wphnh.vvbbf), GetByName(az.bp(47049) + jasgo.geamk.vvbbf), GetByName(az.bp(47049) + jasgo.llhnr.vvbbf), GetByName(az.bp(47049) + jasgo.ysrjh.vvbbf), GetByName(az.bp(47049) + jasgo.pgfpo.vvbbf));
        }

        private static AlgorithmDescriptor FindCounterpart(AlgorithmDescriptor p0)
        {
            if (p0 == null)
            {
                throw new ArgumentNullException(az.bp(746));
            }
            s_counterparts.TryGetValue(p0, out var value);
            return value;
        }

        private static void RegisterSignatureAlgorithms()
        {
            // Adds sixteen entries: seven ECDsa curve names, six RSA, two DSA and the az.bp(767)
            // ECDsa entry. Every name is already seeded, so GetByName returns the stored instances
            // instead of registering new ones.
            SignatureAlgorithms.uomwl(GetByName(az.bp(46165)), GetByName(az.bp(46204)), GetByName(az.bp(46119)), GetByName(az.bp(46412)), GetByName(az.bp(46441)), GetByName(az.bp(46338)), GetByName(az.bp(46367)), GetByName(az.bp(47049) + jasgo.xfdbl.vvbbf), GetByName(az.bp(47049) + jasgo.wphnh.vvbbf), GetByName(az.bp(47049) + jasgo.geamk.vvbbf), GetByName(az.bp(47049) + jasgo.llhnr.vvbbf), GetByName(az.bp(47049) + jasgo.ysrjh.vvbbf), GetByName(az.bp(47049) + jasgo.pgfpo.vvbbf), GetByName(az.bp(47053) + jasgo.xfdbl.vvbbf), GetByName(az.bp(47053) + jasgo.wphnh.vvbbf), GetByName(az.bp(767)));
        }

        private static void RegisterKeyExchangeAlgorithms()
        {
            // Adds twelve entries: the eight ECDH curve descriptors and the four seeded
            // Diffie-Hellman ones.
            KeyExchangeAlgorithms.uomwl(GetByName(az.bp(46297)), GetByName(az.bp(46216)), GetByName(az.bp(46267)), GetByName(az.bp(46386)), GetByName(az.bp(46540)), GetByName(az.bp(46566)), GetByName(az.bp(46464)), GetByName(az.bp(47001)), GetByName(az.bp(47073) + jasgo.xfdbl.vvbbf), GetByName(az.bp(47073) + jasgo.wphnh.vvbbf), GetByName(az.bp(47073) + jasgo.geamk.vvbbf), GetByName(az.bp(47073) + jasgo.llhnr.vvbbf));
        }

        /// <summary>
        /// Pairs each ECDH descriptor with the ECDsa descriptor built from the same jasgo
        /// parameter. For example, az.bp(46297) (name1, jasgo.ashwi) is paired with az.bp(46165)
        /// (name4, jasgo.ashwi), and az.bp(47001) (name10, jasgo.qszqn) with az.bp(767) (name16,
        /// jasgo.qszqn).
        /// </summary>
        private static void RegisterCounterparts()
        {
            ConcurrentDictionary<AlgorithmDescriptor, AlgorithmDescriptor> counterparts = new ConcurrentDictionary<AlgorithmDescriptor, AlgorithmDescriptor>(new Dictionary<AlgorithmDescriptor, AlgorithmDescriptor>
            {
                {
                    GetByName(az.bp(46297)),
                    GetByName(az.bp(46165))
                },
                {
                    GetByName(az.bp(46216)),
                    GetByName(az.bp(46204))
                },
                {
                    GetByName(az.bp(46267)),
                    GetByName(az.bp(46119))
                },
                {
                    GetByName(az.bp(46386)),
                    GetByName(az.bp(46412))
                },
                {
                    GetByName(az.bp(46540)),
                    GetByName(az.bp(46441))
                },
                {
                    GetByName(az.bp(46566)),
                    GetByName(az.bp(46338))
                },
                {
                    GetByName(az.bp(46464)),
                    GetByName(az.bp(46367))
                },
                {
                    GetByName(az.bp(47001)),
                    GetByName(az.bp(767))
                }
            });
            // The reversed pairs are collected first and added afterwards, so the loop never meets
            // an entry it has just added and tries to add that entry's reverse, whose key is
            // already present.
            List<KeyValuePair<AlgorithmDescriptor, AlgorithmDescriptor>> list = new List<KeyValuePair<AlgorithmDescriptor, AlgorithmDescriptor>>();
            foreach (KeyValuePair<AlgorithmDescriptor, AlgorithmDescriptor> pair in counterparts)
            {
                list.Add(new KeyValuePair<AlgorithmDescriptor, AlgorithmDescriptor>(pair.Value, pair.Key));
            }
            // ICollection.Add throws on a duplicate key, so no descriptor may appear on both sides
            // of the seed. With eight keys and eight distinct values, the map ends with sixteen
            // entries.
            list.ForEach(pair => ((ICollection<KeyValuePair<AlgorithmDescriptor, AlgorithmDescriptor>>)counterparts).Add(pair));
            // Assigned only after both directions have been added.
            s_counterparts = counterparts;
        }

        /// <summary>
        /// Seeds twenty-eight descriptors: sixteen curve entries (eight ECDH, eight ECDsa), six
        /// RSA, two DSA and four Diffie-Hellman. Curve key info comes from lcsck.htsty with the
        /// name record and a jasgo parameter; the RSA, DSA and Diffie-Hellman entries use pdlvb,
        /// rieme and zychd.
        /// </summary>
        private static void RegisterKnownAlgorithms()
        {
            mubfv name1 = new mubfv(az.bp(46297), dyqwz.lzgkb, ltnqx.uneja, AsymmetricKeyAlgorithmId.ECDH);
            mubfv name2 = new mubfv(az.bp(46216), dyqwz.lzgkb, ltnqx.uvwfv, AsymmetricKeyAlgorithmId.ECDH);
            mubfv name3 = new mubfv(az.bp(46267), dyqwz.lzgkb, ltnqx.mywfj, AsymmetricKeyAlgorithmId.ECDH);
            mubfv name4 = new mubfv(az.bp(46165), dyqwz.imjbk, ltnqx.uoqlv, AsymmetricKeyAlgorithmId.ECDsa);
            mubfv name5 = new mubfv(az.bp(46204), dyqwz.imjbk, ltnqx.wthev, AsymmetricKeyAlgorithmId.ECDsa);
            mubfv name6 = new mubfv(az.bp(46119), dyqwz.imjbk, ltnqx.kkffu, AsymmetricKeyAlgorithmId.ECDsa);
            mubfv name7 = new mubfv(az.bp(46386), dyqwz.rgsxo, ltnqx.kxcon, AsymmetricKeyAlgorithmId.ECDH);
            mubfv name8 = new mubfv(az.bp(46540), dyqwz.rgsxo, ltnqx.orlfw, AsymmetricKeyAlgorithmId.ECDH);
            mubfv name9 = new mubfv(az.bp(46566), dyqwz.rgsxo, ltnqx.bfznq, AsymmetricKeyAlgorithmId.ECDH);
            mubfv name10 = new mubfv(az.bp(47001), dyqwz.rgsxo, ltnqx.wjxwb, AsymmetricKeyAlgorithmId.ECDH);
            mubfv name11 = new mubfv(az.bp(46412), dyqwz.sejhk, ltnqx.jqqlr, AsymmetricKeyAlgorithmId.ECDsa);
            mubfv name12 = new mubfv(az.bp(46441), dyqwz.sejhk, ltnqx.xbhtz, AsymmetricKeyAlgorithmId.ECDsa);
            mubfv name13 = new mubfv(az.bp(46338), dyqwz.sejhk, ltnqx.bcsay, AsymmetricKeyAlgorithmId.ECDsa);
            mubfv name14 = new mubfv(az.bp(46464), dyqwz.rgsxo, ltnqx.miqsf, AsymmetricKeyAlgorithmId.ECDH);
            mubfv name15 = new mubfv(az.bp(46367), dyqwz.sejhk, ltnqx.bvtpl, AsymmetricKeyAlgorithmId.ECDsa);
            mubfv name16 = new mubfv(az.bp(767), dyqwz.sejhk, ltnqx.vzbgu, AsymmetricKeyAlgorithmId.ECDsa);
            // One record shared by all four seeded Diffie-Hellman descriptors; their key info
            // differs only by the jasgo parameter.
            mubfv complexName = new mubfv(az.bp(47073), dyqwz.lzgkb, ltnqx.lrkxe, AsymmetricKeyAlgorithmId.DiffieHellman);
            // The Dictionary initializer throws on a repeated key, so every name here must be
            // distinct. The first six curve entries use the always-true support check, and the
            // other ten curve entries are gated by IsCurveSupported or IsExtraCurveSupported.
            s_algorithmsByName = new ConcurrentDictionary<string, AlgorithmDescriptor>(new Dictionary<string, AlgorithmDescriptor>
            {
                {
                    az.bp(46297),
                    new AlgorithmDescriptor(name1, lcsck.htsty(name1, jasgo.ashwi), AlgorithmFactories.Ecdh)
                },
                {
                    az.bp(46216),
                    new AlgorithmDescriptor(name2, lcsck.htsty(name2, jasgo.klnjm), AlgorithmFactories.Ecdh)
                },
                {
                    az.bp(46267),
                    new AlgorithmDescriptor(name3, lcsck.htsty(name3, jasgo.sbskg), AlgorithmFactories.Ecdh)
                },
                {
                    az.bp(46165),
                    new AlgorithmDescriptor(name4, lcsck.htsty(name4, jasgo.ashwi), AlgorithmFactories.Ecdsa)
                },
                {
                    az.bp(46204),
                    new AlgorithmDescriptor(name5, lcsck.htsty(name5, jasgo.klnjm), AlgorithmFactories.Ecdsa)
                },
                {
                    az.bp(46119),
                    new AlgorithmDescriptor(name6, lcsck.htsty(name6, jasgo.sbskg), AlgorithmFactories.Ecdsa)
                },
                {
                    az.bp(46386),
                    new AlgorithmDescriptor(name7, lcsck.htsty(name7, jasgo.ashwi), AlgorithmFactories.Ecdh, IsCurveSupported)
                },
                {
                    az.bp(46540),
                    new AlgorithmDescriptor(name8, lcsck.htsty(name8, jasgo.klnjm), AlgorithmFactories.Ecdh, IsCurveSupported)
                },
                {
                    az.bp(46566),
                    new AlgorithmDescriptor(name9, lcsck.htsty(name9, jasgo.xfdbl), AlgorithmFactories.Ecdh, IsCurveSupported)
                },
                {
                    az.bp(46412),
                    new AlgorithmDescriptor(name11, lcsck.htsty(name11, jasgo.ashwi), AlgorithmFactories.Ecdsa, IsCurveSupported)
                },
                {
                    az.bp(46441),
                    new AlgorithmDescriptor(name12, lcsck.htsty(name12, jasgo.klnjm), AlgorithmFactories.Ecdsa, IsCurveSupported)
                },
                {
                    az.bp(46338),
                    new AlgorithmDescriptor(name13, lcsck.htsty(name13, jasgo.xfdbl), AlgorithmFactories.Ecdsa, IsCurveSupported)
                },
                {
                    az.bp(46464),
                    new AlgorithmDescriptor(name14, lcsck.htsty(name14, jasgo.ashwi), AlgorithmFactories.Ecdh, IsCurveSupported)
                },
                {
                    az.bp(46367),
                    new AlgorithmDescriptor(name15, lcsck.htsty(name15, jasgo.ashwi), AlgorithmFactories.Ecdsa, IsCurveSupported)
                },
                {
                    az.bp(47049) + jasgo.xfdbl.vvbbf,
                    new AlgorithmDescriptor(new mubfv(az.bp(47049), dyqwz.ldxbp, ltnqx.bzyff, AsymmetricKeyAlgorithmId.RSA), lcsck.pdlvb(jasgo.xfdbl), AlgorithmFactories.Rsa)
                },
                {
                    az.bp(47049) + jasgo.wphnh.vvbbf,
                    new AlgorithmDescriptor(new mubfv(az.bp(47049), dyqwz.ldxbp, ltnqx.bzyff, AsymmetricKeyAlgorithmId.RSA), lcsck.pdlvb(jasgo.wphnh), AlgorithmFactories.Rsa)
                },
                {
                    az.bp(47049) + jasgo.geamk.vvbbf,
                    new AlgorithmDescriptor(new mubfv(az.bp(47049), dyqwz.ldxbp, ltnqx.bzyff, AsymmetricKeyAlgorithmId.RSA), lcsck.pdlvb(jasgo.geamk), AlgorithmFactories.Rsa)
                },
                {
                    az.bp(47049) + jasgo.llhnr.vvbbf,
                    new AlgorithmDescriptor(new mubfv(az.bp(47049), dyqwz.ldxbp, ltnqx.bzyff, AsymmetricKeyAlgorithmId.RSA), lcsck.pdlvb(jasgo.llhnr), AlgorithmFactories.Rsa)
                },
                {
                    az.bp(47049) + jasgo.ysrjh.vvbbf,
                    new AlgorithmDescriptor(new mubfv(az.bp(47049), dyqwz.ldxbp, ltnqx.bzyff, AsymmetricKeyAlgorithmId.RSA), lcsck.pdlvb(jasgo.ysrjh), AlgorithmFactories.Rsa)
                },
                {
                    az.bp(47049) + jasgo.pgfpo.vvbbf,
                    new AlgorithmDescriptor(new mubfv(az.bp(47049), dyqwz.ldxbp, ltnqx.bzyff, AsymmetricKeyAlgorithmId.RSA), lcsck.pdlvb(jasgo.pgfpo), AlgorithmFactories.Rsa)
                },
                {
                    az.bp(47053) + jasgo.xfdbl.vvbbf,
                    new AlgorithmDescriptor(new mubfv(az.bp(47053), dyqwz.ldxbp, ltnqx.tkoju, AsymmetricKeyAlgorithmId.DSA), lcsck.rieme(jasgo.xfdbl), AlgorithmFactories.Dsa)
                },
                {
                    az.bp(47053) + jasgo.wphnh.vvbbf,
                    new AlgorithmDescriptor(new mubfv(az.bp(47053), dyqwz.ldxbp, ltnqx.tkoju, AsymmetricKeyAlgorithmId.DSA), lcsck.rieme(jasgo.wphnh), AlgorithmFactories.Dsa)
                },
                {
                    az.bp(767),
                    new AlgorithmDescriptor(name16, lcsck.htsty(name16, jasgo.qszqn), AlgorithmFactories.Ecdsa, IsExtraCurveSupported)
                },
                {
                    az.bp(47001),
                    new AlgorithmDescriptor(name10, lcsck.htsty(name10, jasgo.qszqn), AlgorithmFactories.Ecdh, IsExtraCurveSupported)
                },
                {
                    az.bp(47073) + jasgo.xfdbl.vvbbf,
                    new AlgorithmDescriptor(complexName, lcsck.zychd(complexName, jasgo.xfdbl), AlgorithmFactories.DiffieHellman)
                },
                {
                    az.bp(47073) + jasgo.wphnh.vvbbf,
                    new AlgorithmDescriptor(complexName, lcsck.zychd(complexName, jasgo.wphnh), AlgorithmFactories.DiffieHellman)
                },
                {
                    az.bp(47073) + jasgo.geamk.vvbbf,
                    new AlgorithmDescriptor(complexName, lcsck.zychd(complexName, jasgo.geamk), AlgorithmFactories.DiffieHellman)
                },
                {
                    az.bp(47073) + jasgo.llhnr.vvbbf,
                    new AlgorithmDescriptor(complexName, lcsck.zychd(complexName, jasgo.llhnr), AlgorithmFactories.DiffieHellman)
                }
            });
        }

        /// <summary>
        /// Returns true only when pulzd.gjykv is false and btzuf.fmnns() returns true.
        /// </summary>
        private static bool IsCurveSupported()
        {
            if (!pulzd.gjykv)
            {
                return btzuf.fmnns();
            }
            return false;
        }

        /// <summary>
        /// A separate check for the two jasgo.qszqn curve entries; it gives the same answer as
        /// IsCurveSupported.
        /// </summary>
        private static bool IsExtraCurveSupported()
        {
            return IsCurveSupported();
        }

        /// <summary>
        /// Membership is decided by xrzor.gicbo on whichever role set the property returns at the
        /// time of the call.
        /// </summary>
        private bool IsInSignatureSet()
        {
            return SignatureAlgorithms.gicbo(this);
        }

        private bool IsInKeyExchangeSet()
        {
            return KeyExchangeAlgorithms.gicbo(this);
        }

        private bool IsInEncryptionSet()
        {
            return EncryptionAlgorithms.gicbo(this);
        }

        /// <summary>
        /// These are the keys of s_algorithmSets; Signature, Encryption and KeyExchange each select
        /// one role set.
        /// </summary>
        private enum AlgorithmSet
        {
            None = 0,
            Signature = 1,
            Encryption = 2,
            KeyExchange = 3
        }
    }
}
