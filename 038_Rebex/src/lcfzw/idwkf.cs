/*
 * Keeps a process-wide registry of asymmetric algorithm descriptions (RSA, DSA, Diffie-Hellman,
 * ECDH, ECDSA). Each description pairs a yobwh descriptor, xuoxu key info and a factory that
 * builds the working ihfwd object. The static constructor fills the registry through nmrdw only
 * when thmhs.eaphe is set: names first, then counterpart pairs, then the key-agreement, signature
 * and encryption sets. dthyp resolves names and, when no registered name matches, builds and
 * caches RSA, DSA or Diffie-Hellman entries from a name prefix. Instances answer capability
 * questions by checking the shared static sets instead of storing flags.
 */
#pragma warning disable 1591
#nullable enable

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace lcfzw
{
    /// <summary>Immutable implementation of algorithm description.</summary>
    internal class idwkf
    {
        /// <summary>
        /// Registry keyed by the exact name string. The default comparer is case-sensitive, so
        /// lookups must match spelling. RegisterAlgorithms builds it and the GetOrCreate methods
        /// grow it.
        /// </summary>
        private static ConcurrentDictionary<string, idwkf> algorithmsByName = null!;
        /// <summary>
        /// Maps each paired instance to its partner in both directions. Keys compare by reference
        /// because idwkf overrides neither Equals nor GetHashCode.
        /// </summary>
        private static ConcurrentDictionary<idwkf, idwkf> counterparts = null!;
        /// <summary>
        /// Holds one uqlia per AlgorithmSet value, created on first access through the set
        /// properties. Each run of nmrdw replaces it with an empty dictionary.
        /// </summary>
        private static ConcurrentDictionary<AlgorithmSet, uqlia<idwkf>> algorithmSets = null!;
        private readonly Func<idwkf, ihfwd> algorithmFactory;
        private readonly Func<bool> isKeyAgreementFunc;
        private readonly Func<bool> isSignatureFunc;
        private readonly Func<bool> isEncryptionFunc;
        private readonly Func<bool> supportedFunc;
        private Lazy<zvcku> lazyInfo;
        private yobwh descriptor = null!;
        private xuoxu keyInfo = null!;

        /// <summary>
        /// Runs once before the type is first used. If thmhs.eaphe is false, the static
        /// dictionaries stay null, and dthyp and lpdkw return null before reading them.
        /// </summary>
        static idwkf()
        {
            idwkf.onhkb();
        }

        /// <summary>
        /// Calling this again rebuilds every static dictionary. Names added earlier through the
        /// GetOrCreate paths are then dropped, and older instances lose their set membership.
        /// </summary>
        public static void onhkb()
        {
            if (!thmhs.eaphe)
            {
                return;
            }

            idwkf.nmrdw();
        }

        /// <summary>
        /// Delegates with an always-true support predicate, so support for such entries depends on
        /// thmhs.eaphe alone.
        /// </summary>
        public idwkf(yobwh complexName, xuoxu keyInfo, Func<idwkf, ihfwd> algFactory) : this(complexName, keyInfo, algFactory, () => true)
        {
        }

        public idwkf(yobwh complexName, xuoxu keyInfo, Func<idwkf, ihfwd> algFactory, Func<bool> isSupportedFunc)
        {
            _ = complexName ?? throw new ArgumentNullException(ay.bs(35048));
            _ = keyInfo ?? throw new ArgumentNullException(ay.bs(35036));
            _ = algFactory ?? throw new ArgumentNullException(ay.bs(35028));

            this.psaae = complexName;
            this.vdapr = keyInfo;
            this.algorithmFactory = algFactory;
            // Each capability predicate is bound to this instance's membership check and then
            // passed through udqtm.lbxqq before it is stored.
            this.isSignatureFunc = this.IsSignatureAlgorithm;
            this.isKeyAgreementFunc = this.IsKeyAgreementAlgorithm;
            this.isEncryptionFunc = this.IsEncryptionAlgorithm;
            this.isKeyAgreementFunc = udqtm.lbxqq(this.isKeyAgreementFunc);
            this.isSignatureFunc = udqtm.lbxqq(this.isSignatureFunc);
            this.isEncryptionFunc = udqtm.lbxqq(this.isEncryptionFunc);
            this.supportedFunc = isSupportedFunc;

            // ExecutionAndPublication lets only one thread run CreateInfo, and every caller then
            // gets that same zvcku.
            this.lazyInfo = new Lazy<zvcku>(this.CreateInfo, LazyThreadSafetyMode.ExecutionAndPublication);
        }

        public bool agwpe => this.isSignatureFunc();

        public bool vpdge => this.isKeyAgreementFunc();

        public bool sxmiq => this.isEncryptionFunc();

        public zvcku iwgxa => this.lazyInfo.Value;

        /// <summary>
        /// True only while thmhs.eaphe holds and the entry's own predicate agrees.
        /// </summary>
        public bool vbtno => thmhs.eaphe && this.supportedFunc();

        public yobwh psaae { get => this.descriptor; private set => this.descriptor = value; }

        public xuoxu vdapr { get => this.keyInfo; private set => this.keyInfo = value; }

        public zwcif hnjwb => this.psaae.llyjb;

        public Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId cndoo => this.psaae.dmcyt;


        /// <summary>
        /// GetOrAdd creates an empty set on first access, so membership checks never hit a missing
        /// key.
        /// </summary>
        private static uqlia<idwkf> KeyAgreementSet => idwkf.algorithmSets.GetOrAdd(AlgorithmSet.KeyAgreement, _ => new uqlia<idwkf>());

        private static uqlia<idwkf> SignatureSet => idwkf.algorithmSets.GetOrAdd(AlgorithmSet.Signature, _ => new uqlia<idwkf>());

        private static uqlia<idwkf> EncryptionSet => idwkf.algorithmSets.GetOrAdd(AlgorithmSet.Encryption, _ => new uqlia<idwkf>());


        /// <summary>
        /// Resolves a name in this order: an exact registry hit, then prefix fallbacks for RSA, DSA
        /// and Diffie-Hellman, in that order. Each fallback parses key info from the full name and
        /// caches the result under it. Returns null when the flag is off, no prefix matches, or the
        /// key info does not parse.
        /// </summary>
        public static idwkf? dthyp(string p0)
        {
            _ = p0 ?? throw new ArgumentNullException(ay.bs(35048));

            if (!thmhs.eaphe)
            {
                return null;
            }

            var a = idwkf.FindByName(p0);

            if (a != null)
            {
                return a;
            }

            // Prefix tests ignore case while the registry lookup above does not. A name differing
            // only in case therefore misses the lookup, lands here and, if its key info parses, is
            // cached as a separate entry under its own spelling.
            if (p0.StartsWith(ay.bs(21248), StringComparison.OrdinalIgnoreCase))
            {
                return idwkf.GetOrCreateRsa(p0);
            }

            if (p0.StartsWith(ay.bs(21500), StringComparison.OrdinalIgnoreCase))
            {
                return idwkf.GetOrCreateDsa(p0);
            }

            if (p0.StartsWith(ay.bs(21480), StringComparison.OrdinalIgnoreCase))
            {
                return idwkf.GetOrCreateDiffieHellman(p0);
            }

            return null;
        }

        /// <summary>
        /// Builds the registry name from a pysew and resolves it with dthyp. A null argument throws
        /// ArgumentNullException, and one for which luees() is true throws ArgumentException.
        /// Validation runs before the flag check, so bad input throws even when the registry is
        /// off.
        /// </summary>
        public static idwkf? lpdkw(pysew p0)
        {
            if (p0 == null)
            {
                throw new ArgumentNullException(ay.bs(35017));
            }

            if (p0.luees())
            {
                throw new ArgumentException(ay.bs(35017));
            }

            if (!thmhs.eaphe)
            {
                return null;
            }

            return idwkf.dthyp(BuildName(p0));
        }

        /// <summary>
        /// Returns the partner from the counterpart map. Returns null for any instance that was not
        /// one of the registered pair members.
        /// </summary>
        public virtual idwkf? vaxzo()
        {
            return idwkf.FindCounterpart(this);
        }

        /// <summary>
        /// Invokes the stored factory with this instance. The scbop factories return a new object
        /// on each call.
        /// </summary>
        public virtual ihfwd ocqvs()
        {
            return this.algorithmFactory(this);
        }

        /// <summary>
        /// Order matters. algorithmSets must exist before any set property is read.
        /// RegisterAlgorithms must fill algorithmsByName before the later steps resolve names
        /// through dthyp. Those names then hit exactly, so none reaches the GetOrCreate paths.
        /// </summary>
        public static void nmrdw()
        {
            idwkf.algorithmSets = new ConcurrentDictionary<AlgorithmSet, uqlia<idwkf>>();

            idwkf.RegisterAlgorithms();
            idwkf.RegisterCounterparts();
            idwkf.RegisterKeyAgreementAlgorithms();
            idwkf.RegisterSignatureAlgorithms();
            idwkf.RegisterEncryptionAlgorithms();
        }

        /// <summary>
        /// Formats the key info and the zwcif value through peqfc.pbxdt.
        /// </summary>
        public override string ToString()
        {
            return peqfc.pbxdt(ay.bs(34995), this.vdapr, this.hnjwb);
        }

        /// <summary>
        /// When konez is set, the lower-cased pdkrb, fixed parts and yuzuu are joined through
        /// peqfc.lrdbk. Otherwise the lower-cased pdkrb and bywcp are combined through peqfc.fccie.
        /// The result must equal a registered name or start with a known prefix for dthyp to
        /// resolve it.
        /// </summary>
        private static string BuildName(pysew p0)
        {
            if (p0.konez)
            {
                return peqfc.lrdbk(new string[] { p0.pdkrb.ToString().ToLowerInvariant(), ay.bs(2498), ay.bs(34956), ay.bs(2498), p0.yuzuu });
            }

            return peqfc.fccie(new object[] { p0.pdkrb.ToString().ToLowerInvariant(), p0.bywcp });
        }

        /// <summary>
        /// These builders pass the same descriptor arguments and factories as the matching static
        /// entries, so dynamic entries differ from registered ones only in key info.
        /// </summary>
        private static idwkf CreateRsa(xuoxu p0) => new idwkf(new yobwh(ay.bs(21248), bvvxe.txlia, zwcif.holwe, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA), p0, scbop.jangr);
        private static idwkf CreateDiffieHellman(xuoxu p0) => new idwkf(new yobwh(ay.bs(21480), bvvxe.hrlsx, zwcif.bilij, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DiffieHellman), p0, scbop.bbwof);
        private static idwkf CreateDsa(xuoxu p0) => new idwkf(new yobwh(ay.bs(21500), bvvxe.txlia, zwcif.pzlwl, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DSA), p0, scbop.cljpw);

        private static xuoxu? ParseKeyInfo(string p0)
        {
            return xuoxu.riiyv(p0);
        }

        /// <summary>
        /// GetOrAdd settles races. If another thread or an earlier call already stored this name,
        /// that instance is returned and the new one is dropped without touching the sets. Only the
        /// instance actually inserted joins the signature and encryption sets.
        /// </summary>
        private static idwkf? GetOrCreateRsa(string p0)
        {
            var b = ParseKeyInfo(p0);

            if (b == null)
            {
                return null;
            }

            var c = idwkf.CreateRsa(b);
            var d = idwkf.algorithmsByName.GetOrAdd(p0, c);

            if (!ReferenceEquals(d, c))
            {
                return d;
            }
            idwkf.AddSignatureAlgorithm(c);
            idwkf.AddEncryptionAlgorithm(c);
            return d;
        }

        /// <summary>
        /// Same pattern as GetOrCreateRsa, but a newly inserted DSA entry joins only the signature
        /// set.
        /// </summary>
        private static idwkf? GetOrCreateDsa(string p0)
        {
            var b = ParseKeyInfo(p0);

            if (b == null)
            {
                return null;
            }

            var c = idwkf.CreateDsa(b);
            var d = idwkf.algorithmsByName.GetOrAdd(p0, c);

            if (!ReferenceEquals(d, c))
            {
                return d;
            }
            idwkf.AddSignatureAlgorithm(c);
            return d;
        }

        /// <summary>
        /// Same pattern as GetOrCreateRsa, but a newly inserted Diffie-Hellman entry joins only the
        /// key-agreement set.
        /// </summary>
        private static idwkf? GetOrCreateDiffieHellman(string p0)
        {
            var b = ParseKeyInfo(p0);

            if (b == null)
            {
                return null;
            }

            var c = idwkf.CreateDiffieHellman(b);
            var d = idwkf.algorithmsByName.GetOrAdd(p0, c);

            if (!ReferenceEquals(d, c))
            {
                return d;
            }
            idwkf.AddKeyAgreementAlgorithm(c);
            return d;
        }

        private static void AddSignatureAlgorithm(idwkf p0) => idwkf.SignatureSet.yfxuw(p0);
        private static void AddEncryptionAlgorithm(idwkf p0) => idwkf.EncryptionSet.yfxuw(p0);
        private static void AddKeyAgreementAlgorithm(idwkf p0) => idwkf.KeyAgreementSet.yfxuw(p0);

        /// <summary>
        /// The bool result of TryGetValue is discarded because the out value is already null on a
        /// miss.
        /// </summary>
        private static idwkf? FindByName(string p0)
        {
            _ = idwkf.algorithmsByName.TryGetValue(p0, out var a);

            return a;
        }

        /// <summary>
        /// Adds the six RSA names, each built from the RSA prefix plus the bbzlu text of an epzqf
        /// value. They are built exactly like the static table keys, so dthyp returns the existing
        /// instances.
        /// </summary>
        private static void RegisterEncryptionAlgorithms()
        {
            idwkf.EncryptionSet.hqcxf(new[]
            {
                idwkf.dthyp(ay.bs(21248) + epzqf.fjjmv.bbzlu.ToString())!,
                idwkf.dthyp(ay.bs(21248) + epzqf.udtbm.bbzlu.ToString())!,
                idwkf.dthyp(ay.bs(21248) + epzqf.lnifk.bbzlu.ToString())!,
                idwkf.dthyp(ay.bs(21248) + epzqf.pocwr.bbzlu.ToString())!,
                idwkf.dthyp(ay.bs(21248) + epzqf.ojabn.bbzlu.ToString())!,
                idwkf.dthyp(ay.bs(21248) + epzqf.qlhrt.bbzlu.ToString())!
            });
        }

        private static idwkf? FindCounterpart(idwkf p0)
        {
            _ = p0 ?? throw new ArgumentNullException(ay.bs(34951));

            idwkf.counterparts.TryGetValue(p0, out var a);

            return a;
        }

        /// <summary>
        /// Adds sixteen entries: the eight ECDSA names, the six RSA names also in the encryption
        /// set, and the two DSA names.
        /// </summary>
        private static void RegisterSignatureAlgorithms()
        {
            idwkf.SignatureSet.hqcxf(new[]
            {
                idwkf.dthyp(ay.bs(21015))!,
                idwkf.dthyp(ay.bs(21231))!,
                idwkf.dthyp(ay.bs(21191))!,
                idwkf.dthyp(ay.bs(23890))!,
                idwkf.dthyp(ay.bs(23863))!,
                idwkf.dthyp(ay.bs(23836))!,
                idwkf.dthyp(ay.bs(21403))!,
                idwkf.dthyp(ay.bs(21248) + epzqf.fjjmv.bbzlu.ToString())!,
                idwkf.dthyp(ay.bs(21248) + epzqf.udtbm.bbzlu.ToString())!,
                idwkf.dthyp(ay.bs(21248) + epzqf.lnifk.bbzlu.ToString())!,
                idwkf.dthyp(ay.bs(21248) + epzqf.pocwr.bbzlu.ToString())!,
                idwkf.dthyp(ay.bs(21248) + epzqf.ojabn.bbzlu.ToString())!,
                idwkf.dthyp(ay.bs(21248) + epzqf.qlhrt.bbzlu.ToString())!,
                idwkf.dthyp(ay.bs(21500) + epzqf.fjjmv.bbzlu.ToString())!,
                idwkf.dthyp(ay.bs(21500) + epzqf.udtbm.bbzlu.ToString())!,
                idwkf.dthyp(ay.bs(35700))!
            });
        }

        /// <summary>
        /// Adds twelve entries: the eight ECDH names and four Diffie-Hellman names built from the
        /// Diffie-Hellman prefix.
        /// </summary>
        private static void RegisterKeyAgreementAlgorithms()
        {
            idwkf.KeyAgreementSet.hqcxf(new[]
            {
                idwkf.dthyp(ay.bs(21131))!,
                idwkf.dthyp(ay.bs(23928))!,
                idwkf.dthyp(ay.bs(23909))!,
                idwkf.dthyp(ay.bs(24041))!,
                idwkf.dthyp(ay.bs(24015))!,
                idwkf.dthyp(ay.bs(23989))!,
                idwkf.dthyp(ay.bs(21151))!,
                idwkf.dthyp(ay.bs(21424))!,
                idwkf.dthyp(ay.bs(21480) + epzqf.fjjmv.bbzlu.ToString())!,
                idwkf.dthyp(ay.bs(21480) + epzqf.udtbm.bbzlu.ToString())!,
                idwkf.dthyp(ay.bs(21480) + epzqf.lnifk.bbzlu.ToString())!,
                idwkf.dthyp(ay.bs(21480) + epzqf.pocwr.bbzlu.ToString())!
            });
        }

        private static void RegisterCounterparts()
        {
            // Each of the eight ECDH entries is paired with the ECDSA entry built with the same
            // epzqf value and the same support predicate. For example, ecdh1 and ecdsa1 both use
            // epzqf.tkcfm.
            var map = new ConcurrentDictionary<idwkf, idwkf>(new Dictionary<idwkf, idwkf> { { idwkf.dthyp(ay.bs(21131))!, idwkf.dthyp(ay.bs(21015))! }, { idwkf.dthyp(ay.bs(23928))!, idwkf.dthyp(ay.bs(21231))! }, { idwkf.dthyp(ay.bs(23909))!, idwkf.dthyp(ay.bs(21191))! }, { idwkf.dthyp(ay.bs(24041))!, idwkf.dthyp(ay.bs(23890))! }, { idwkf.dthyp(ay.bs(24015))!, idwkf.dthyp(ay.bs(23863))! }, { idwkf.dthyp(ay.bs(23989))!, idwkf.dthyp(ay.bs(23836))! }, { idwkf.dthyp(ay.bs(21151))!, idwkf.dthyp(ay.bs(21403))! }, { idwkf.dthyp(ay.bs(21424))!, idwkf.dthyp(ay.bs(35700))! } });
            // Reversed pairs are collected first so the loop never meets entries it added itself.
            // Adding the 8 reversed pairs gives 16 entries. ICollection.Add throws if a reversed
            // key already exists.
            var reversed = new List<KeyValuePair<idwkf, idwkf>>();

            foreach (var pair in map)
            {
                reversed.Add(new KeyValuePair<idwkf, idwkf>(pair.Value, pair.Key));
            }
            reversed.ForEach(pair => ((ICollection<KeyValuePair<idwkf, idwkf>>)map).Add(pair));
            // Published only after both directions are in place, so readers never see a
            // half-filled map.
            idwkf.counterparts = map;
        }

        private static void RegisterAlgorithms()
        {
            // Each EC descriptor is used twice: as the entry's description and as input to
            // xuoxu.mzbgs for its key info.
            var ecdh1 = new yobwh(ay.bs(21131), bvvxe.hrlsx, zwcif.bzbbn, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH);
            var ecdh2 = new yobwh(ay.bs(23928), bvvxe.hrlsx, zwcif.mniwi, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH);
            var ecdh3 = new yobwh(ay.bs(23909), bvvxe.hrlsx, zwcif.gewwi, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH);
            var ecdsa1 = new yobwh(ay.bs(21015), bvvxe.slxms, zwcif.mdfmz, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa);
            var ecdsa2 = new yobwh(ay.bs(21231), bvvxe.slxms, zwcif.rlzea, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa);
            var ecdsa3 = new yobwh(ay.bs(21191), bvvxe.slxms, zwcif.qdpaw, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa);
            var ecdh4 = new yobwh(ay.bs(24041), bvvxe.okcvi, zwcif.culrz, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH);
            var ecdh5 = new yobwh(ay.bs(24015), bvvxe.okcvi, zwcif.roemc, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH);
            var ecdh6 = new yobwh(ay.bs(23989), bvvxe.okcvi, zwcif.hxjxt, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH);
            var ecdh7 = new yobwh(ay.bs(21424), bvvxe.okcvi, zwcif.royyr, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH);
            var ecdsa4 = new yobwh(ay.bs(23890), bvvxe.gxrky, zwcif.kpwql, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa);
            var ecdsa5 = new yobwh(ay.bs(23863), bvvxe.gxrky, zwcif.ikduk, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa);
            var ecdsa6 = new yobwh(ay.bs(23836), bvvxe.gxrky, zwcif.xympy, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa);
            var ecdh8 = new yobwh(ay.bs(21151), bvvxe.okcvi, zwcif.xirdl, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH);
            var ecdsa7 = new yobwh(ay.bs(21403), bvvxe.gxrky, zwcif.tzagw, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa);
            var ecdsa8 = new yobwh(ay.bs(35700), bvvxe.gxrky, zwcif.vrbmv, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa);
            var dh = new yobwh(ay.bs(21480), bvvxe.hrlsx, zwcif.bilij, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DiffieHellman);
            // Builds 28 entries, and the Dictionary initializer throws on any duplicate key. Eight
            // EC entries are gated by IsAdditionalCurveSupported and two by
            // IsSpecialCurveSupported. RSA, DSA, Diffie-Hellman and the first six EC entries
            // always report supported. RSA key info comes from axfeo, DSA from ryqmo, and
            // Diffie-Hellman from fikke with one shared descriptor.
            idwkf.algorithmsByName = new ConcurrentDictionary<string, idwkf>(new Dictionary<string, idwkf> { { ay.bs(21131), new idwkf(ecdh1, xuoxu.mzbgs(ecdh1, epzqf.tkcfm), scbop.jgvjv) }, { ay.bs(23928), new idwkf(ecdh2, xuoxu.mzbgs(ecdh2, epzqf.bcyip), scbop.jgvjv) }, { ay.bs(23909), new idwkf(ecdh3, xuoxu.mzbgs(ecdh3, epzqf.ijjcy), scbop.jgvjv) }, { ay.bs(21015), new idwkf(ecdsa1, xuoxu.mzbgs(ecdsa1, epzqf.tkcfm), scbop.fxsld) }, { ay.bs(21231), new idwkf(ecdsa2, xuoxu.mzbgs(ecdsa2, epzqf.bcyip), scbop.fxsld) }, { ay.bs(21191), new idwkf(ecdsa3, xuoxu.mzbgs(ecdsa3, epzqf.ijjcy), scbop.fxsld) }, { ay.bs(24041), new idwkf(ecdh4, xuoxu.mzbgs(ecdh4, epzqf.tkcfm), scbop.jgvjv, new Func<bool>(IsAdditionalCurveSupported)) }, { ay.bs(24015), new idwkf(ecdh5, xuoxu.mzbgs(ecdh5, epzqf.bcyip), scbop.jgvjv, new Func<bool>(IsAdditionalCurveSupported)) }, { ay.bs(23989), new idwkf(ecdh6, xuoxu.mzbgs(ecdh6, epzqf.fjjmv), scbop.jgvjv, new Func<bool>(IsAdditionalCurveSupported)) }, { ay.bs(23890), new idwkf(ecdsa4, xuoxu.mzbgs(ecdsa4, epzqf.tkcfm), scbop.fxsld, new Func<bool>(IsAdditionalCurveSupported)) }, { ay.bs(23863), new idwkf(ecdsa5, xuoxu.mzbgs(ecdsa5, epzqf.bcyip), scbop.fxsld, new Func<bool>(IsAdditionalCurveSupported)) }, { ay.bs(23836), new idwkf(ecdsa6, xuoxu.mzbgs(ecdsa6, epzqf.fjjmv), scbop.fxsld, new Func<bool>(IsAdditionalCurveSupported)) }, { ay.bs(21151), new idwkf(ecdh8, xuoxu.mzbgs(ecdh8, epzqf.tkcfm), scbop.jgvjv, new Func<bool>(IsAdditionalCurveSupported)) }, { ay.bs(21403), new idwkf(ecdsa7, xuoxu.mzbgs(ecdsa7, epzqf.tkcfm), scbop.fxsld, new Func<bool>(IsAdditionalCurveSupported)) }, { ay.bs(21248) + epzqf.fjjmv.bbzlu.ToString(), new idwkf(new yobwh(ay.bs(21248), bvvxe.txlia, zwcif.holwe, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA), xuoxu.axfeo(epzqf.fjjmv), scbop.jangr) }, { ay.bs(21248) + epzqf.udtbm.bbzlu.ToString(), new idwkf(new yobwh(ay.bs(21248), bvvxe.txlia, zwcif.holwe, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA), xuoxu.axfeo(epzqf.udtbm), scbop.jangr) }, { ay.bs(21248) + epzqf.lnifk.bbzlu.ToString(), new idwkf(new yobwh(ay.bs(21248), bvvxe.txlia, zwcif.holwe, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA), xuoxu.axfeo(epzqf.lnifk), scbop.jangr) }, { ay.bs(21248) + epzqf.pocwr.bbzlu.ToString(), new idwkf(new yobwh(ay.bs(21248), bvvxe.txlia, zwcif.holwe, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA), xuoxu.axfeo(epzqf.pocwr), scbop.jangr) }, { ay.bs(21248) + epzqf.ojabn.bbzlu.ToString(), new idwkf(new yobwh(ay.bs(21248), bvvxe.txlia, zwcif.holwe, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA), xuoxu.axfeo(epzqf.ojabn), scbop.jangr) }, { ay.bs(21248) + epzqf.qlhrt.bbzlu.ToString(), new idwkf(new yobwh(ay.bs(21248), bvvxe.txlia, zwcif.holwe, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA), xuoxu.axfeo(epzqf.qlhrt), scbop.jangr) }, { ay.bs(21500) + epzqf.fjjmv.bbzlu.ToString(), new idwkf(new yobwh(ay.bs(21500), bvvxe.txlia, zwcif.pzlwl, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DSA), xuoxu.ryqmo(epzqf.fjjmv), scbop.cljpw) }, { ay.bs(21500) + epzqf.udtbm.bbzlu.ToString(), new idwkf(new yobwh(ay.bs(21500), bvvxe.txlia, zwcif.pzlwl, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DSA), xuoxu.ryqmo(epzqf.udtbm), scbop.cljpw) }, { ay.bs(35700), new idwkf(ecdsa8, xuoxu.mzbgs(ecdsa8, epzqf.nkpqo), scbop.fxsld, new Func<bool>(IsSpecialCurveSupported)) }, { ay.bs(21424), new idwkf(ecdh7, xuoxu.mzbgs(ecdh7, epzqf.nkpqo), scbop.jgvjv, new Func<bool>(IsSpecialCurveSupported)) }, { ay.bs(21480) + epzqf.fjjmv.bbzlu.ToString(), new idwkf(dh, xuoxu.fikke(dh, epzqf.fjjmv), scbop.bbwof) }, { ay.bs(21480) + epzqf.udtbm.bbzlu.ToString(), new idwkf(dh, xuoxu.fikke(dh, epzqf.udtbm), scbop.bbwof) }, { ay.bs(21480) + epzqf.lnifk.bbzlu.ToString(), new idwkf(dh, xuoxu.fikke(dh, epzqf.lnifk), scbop.bbwof) }, { ay.bs(21480) + epzqf.pocwr.bbzlu.ToString(), new idwkf(dh, xuoxu.fikke(dh, epzqf.pocwr), scbop.bbwof) } });
        }

        /// <summary>
        /// Both gates return false whenever thmhs.dsrfi is set, whatever ocswq reports.
        /// </summary>
        private static bool IsAdditionalCurveSupported() => !thmhs.dsrfi && ocswq.snpkv();

        private static bool IsSpecialCurveSupported() => !thmhs.dsrfi && ocswq.skdcm();

        /// <summary>
        /// Checks membership in the current static set through uqlia.shljg.
        /// </summary>
        private bool IsSignatureAlgorithm() => idwkf.SignatureSet.shljg(this);

        private bool IsKeyAgreementAlgorithm() => idwkf.KeyAgreementSet.shljg(this);

        private bool IsEncryptionAlgorithm() => idwkf.EncryptionSet.shljg(this);

        /// <summary>
        /// Runs at most once per instance, through lazyInfo.
        /// </summary>
        private zvcku CreateInfo()
        {
            return new zvcku(this.hnjwb);
        }

        /// <summary>
        /// Keys of algorithmSets. The set properties use Signature, Encryption and KeyAgreement.
        /// </summary>
        private enum AlgorithmSet
        {
            None,
            Signature,
            Encryption,
            KeyAgreement,
        }
    }
}
