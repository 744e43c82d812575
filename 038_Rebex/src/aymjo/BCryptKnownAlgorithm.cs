/*
 * Describes asymmetric algorithms by protocol name, such as "ecdsa-sha2-nistp256" or a name
 * starting with "rsa". Each descriptor pairs a dabfy name record with afamo key info, a capability
 * set and a factory that builds the gwrso algorithm object through BCryptAlgorithmFactory. Find is
 * the entry point: it checks a process-wide concurrent cache, then routes by name prefix to a
 * builder that creates the descriptor and stores it. Each descriptor owns an ivjws provider
 * created lazily from its BCrypt name, and ResetCache disposes the providers of cached descriptors
 * before replacing the cache. Find, FromTraits and Initialize all return early while
 * CryptoHelper.cqmld is false.
 */
namespace aymjo
{
    using System;
    using System.Collections.Concurrent;
    using Rebex.Security.Cryptography;

    internal sealed class BCryptKnownAlgorithm
    {
        /// <summary>
        /// Maps the name passed to Find to its descriptor. Entries may be null: the elliptic-curve
        /// builders store null for a known curve that is unavailable. That null stays until
        /// ResetCache replaces the dictionary, because GetOrAdd keeps returning the stored value.
        /// The field itself stays null when Initialize skipped ResetCache, but Find returns before
        /// touching it in that case.
        /// </summary>
        private static ConcurrentDictionary<string, BCryptKnownAlgorithm> cache;
        /// <summary>
        /// Invoked by CreateAlgorithm with this descriptor; the builders below always pass one of
        /// the BCryptAlgorithmFactory methods.
        /// </summary>
        private readonly Func<BCryptKnownAlgorithm, gwrso> algorithmFactory;
        /// <summary>
        /// Creates the provider on the first read of Provider; ExecutionAndPublication makes
        /// concurrent first readers share a single ivjws instance.
        /// </summary>
        private readonly Lazy<ivjws> lazyProvider;
        private bool supportsSignature;
        private bool supportsKeyAgreement;
        private bool supportsEncryption;
        private dabfy complexNameInfo;
        private afamo keyInfoValue;

        /// <summary>
        /// Runs Initialize once, before the type is first used, so the cache exists before Find can
        /// reach GetCached.
        /// </summary>
        static BCryptKnownAlgorithm()
        {
            Initialize();
        }

        /// <summary>
        /// Rejects null parts and an empty capability set, then splits the flags into three
        /// booleans. For example, the RSA builder passes nuyfk | kyosw, which makes
        /// SupportsSignature and SupportsEncryption true and SupportsKeyAgreement false. No
        /// provider is created here.
        /// </summary>
        public BCryptKnownAlgorithm(dabfy complexName, afamo keyInfo, Func<BCryptKnownAlgorithm, gwrso> algFactory, dwskr bCryptAlgorithmCapability)
        {
            if (complexName == null)
            {
                throw new ArgumentNullException(nameof(complexName));
            }

            if (keyInfo == null)
            {
                throw new ArgumentNullException(nameof(keyInfo));
            }

            if (algFactory == null)
            {
                throw new ArgumentNullException(nameof(algFactory));
            }

            if (bCryptAlgorithmCapability == 0)
            {
                throw new ArgumentException(nameof(bCryptAlgorithmCapability));
            }

            ComplexName = complexName;
            KeyInfo = keyInfo;
            algorithmFactory = algFactory;
            SupportsSignature = (bCryptAlgorithmCapability & dwskr.nuyfk) != 0;
            SupportsKeyAgreement = (bCryptAlgorithmCapability & dwskr.idqex) != 0;
            SupportsEncryption = (bCryptAlgorithmCapability & dwskr.kyosw) != 0;
            lazyProvider = new Lazy<ivjws>(CreateProvider, System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);
        }

        public bool SupportsSignature
        {
            get
            {
                return supportsSignature;
            }

            private set
            {
                supportsSignature = value;
            }
        }

        /// <summary>
        /// Unlike SupportsSignature, this property and SupportsEncryption have public setters. A
        /// caller can therefore change them after construction, including on a cached descriptor
        /// that every Find caller shares.
        /// </summary>
        public bool SupportsKeyAgreement
        {
            get
            {
                return supportsKeyAgreement;
            }

            set
            {
                supportsKeyAgreement = value;
            }
        }

        public bool SupportsEncryption
        {
            get
            {
                return supportsEncryption;
            }

            set
            {
                supportsEncryption = value;
            }
        }

        /// <summary>
        /// The first read creates the ivjws through CreateProvider. Later reads return that same
        /// instance, even after ResetCache has disposed it for a cached descriptor.
        /// </summary>
        public ivjws Provider
        {
            get
            {
                return lazyProvider.Value;
            }
        }

        public dabfy ComplexName
        {
            get
            {
                return complexNameInfo;
            }

            private set
            {
                complexNameInfo = value;
            }
        }

        public afamo KeyInfo
        {
            get
            {
                return keyInfoValue;
            }

            private set
            {
                keyInfoValue = value;
            }
        }

        /// <summary>
        /// Both values come from the name record given to the constructor; BCryptName also feeds
        /// CreateProvider and ToString.
        /// </summary>
        public bvyzw BCryptName
        {
            get => ComplexName.elbxg;
        }

        public AsymmetricKeyAlgorithmId KeyAlgorithmId
        {
            get => ComplexName.rmepv;
        }

        /// <summary>
        /// Creates an empty cache and disposes the providers of any previous one, but only when
        /// CryptoHelper.cqmld is set; otherwise the cache is left unchanged.
        /// </summary>
        public static void Initialize()
        {
            if (!CryptoHelper.cqmld)
            {
                return;
            }

            ResetCache();
        }

        /// <summary>
        /// Returns null when the helper flag is off, the name is unknown, or the curve is
        /// unavailable. A cached descriptor wins; otherwise the prefix picks the builder. For
        /// example, "ecdh-sha2-nistp384" goes to GetEcdh, and a name starting "RSA" still reaches
        /// GetRsa. The rsa, dsa and dh checks ignore case, while the ecdh- and ecdsa- checks use
        /// the default case-sensitive comparison. suppressOffering only affects elliptic-curve
        /// names.
        /// </summary>
        public static BCryptKnownAlgorithm Find(string complexName, bool suppressOffering = false)
        {
            if (complexName == null)
            {
                throw new ArgumentNullException(nameof(complexName));
            }

            if (!CryptoHelper.cqmld)
            {
                return null;
            }

            BCryptKnownAlgorithm bCryptKnownAlgorithm;

            // A stored null looks the same as a missing key here, so such names fall through to
            // their builder, which then gets the stored null back from GetOrAdd.
            if ((bCryptKnownAlgorithm = GetCached(complexName)) != null)
            {
                return bCryptKnownAlgorithm;
            }
            else if (complexName.StartsWith("ecdh-"))
            {
                return GetEcdh(complexName, suppressOffering);
            }
            else if (complexName.StartsWith("ecdsa-"))
            {
                return GetEcdsa(complexName, suppressOffering);
            }
            else if (complexName.StartsWith("dh", StringComparison.OrdinalIgnoreCase))
            {
                return GetDiffieHellman(complexName);
            }
            else if (complexName.StartsWith("rsa", StringComparison.OrdinalIgnoreCase))
            {
                return GetRsa(complexName);
            }
            else if (complexName.StartsWith("dsa", StringComparison.OrdinalIgnoreCase))
            {
                return GetDsa(complexName);
            }

            return default;
        }

        /// <summary>
        /// Rejects null traits and traits for which hcxky returns true. It then resolves through
        /// the name that gmtxx reports, and returns null when the helper flag is off.
        /// </summary>
        public static BCryptKnownAlgorithm FromTraits(llivq bCryptAlgorithmTraits)
        {
            if (bCryptAlgorithmTraits == null)
            {
                throw new ArgumentNullException(nameof(bCryptAlgorithmTraits));
            }
            else if (bCryptAlgorithmTraits.hcxky())
            {
                throw new ArgumentException(nameof(bCryptAlgorithmTraits));
            }

            if (!CryptoHelper.cqmld)
            {
                return null;
            }

            return Find(bCryptAlgorithmTraits.gmtxx());
        }

        /// <summary>
        /// Each call runs the stored factory again, so every caller gets a new gwrso object built
        /// for this shared descriptor.
        /// </summary>
        public gwrso CreateAlgorithm()
        {
            return algorithmFactory(this);
        }

        /// <summary>
        /// Disposes the provider of each non-null cached descriptor, then swaps in an empty
        /// dictionary. Reading Provider forces creation, so a provider that was never used is
        /// created here just to be disposed. Descriptors handed out earlier keep their disposed
        /// providers. Descriptors returned with suppressOffering were never cached, so they are not
        /// touched.
        /// </summary>
        public static void ResetCache()
        {
            if (cache != null)
            {
                foreach (var traits in cache.Values)
                {
                    // Null entries are the markers stored for unavailable curves.
                    if (traits != null)
                    {
                        traits.Provider.Dispose();
                    }
                }
            }

            // A new dictionary, so later lookups rebuild every descriptor and check curve
            // availability again.
            cache = new ConcurrentDictionary<string, BCryptKnownAlgorithm>();
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // Reads only KeyInfo and BCryptName, so formatting a descriptor never creates its
            // provider.
            return yvbhm.fpssw("KeyInfo: {0}, BCryptAlgorithmName: {1}", this.KeyInfo, this.BCryptName);
        }

        /// <summary>
        /// Signature and encryption. Every RSA name gets the same name record; only the key info
        /// from GetKeyInfo differs.
        /// </summary>
        private static BCryptKnownAlgorithm CreateRsa(afamo keyInfo)
        {
            return new BCryptKnownAlgorithm(
                new dabfy("rsa", bjvui.elkov, bvyzw.cuhzp, AsymmetricKeyAlgorithmId.RSA),
                keyInfo,
                BCryptAlgorithmFactory.CreateRsa,
                dwskr.nuyfk | dwskr.kyosw
            );
        }

        /// <summary>
        /// Key agreement only.
        /// </summary>
        private static BCryptKnownAlgorithm CreateDiffieHellman(afamo keyInfo)
        {
            return new BCryptKnownAlgorithm(
                new dabfy("dh", bjvui.vcixe, bvyzw.prckx, AsymmetricKeyAlgorithmId.DiffieHellman),
                keyInfo,
                BCryptAlgorithmFactory.CreateDiffieHellman,
                dwskr.idqex
            );
        }

        /// <summary>
        /// Signature only; uses the same bjvui.elkov value as RSA.
        /// </summary>
        private static BCryptKnownAlgorithm CreateDsa(afamo keyInfo)
        {
            return new BCryptKnownAlgorithm(
                new dabfy("dsa", bjvui.elkov, bvyzw.wfeoa, AsymmetricKeyAlgorithmId.DSA),
                keyInfo,
                BCryptAlgorithmFactory.CreateDsa,
                dwskr.nuyfk
            );
        }

        /// <summary>
        /// When afamo.jlget gives no afamo, the Get builders return null without caching anything.
        /// </summary>
        private static afamo GetKeyInfo(string complexName)
        {
            return afamo.jlget(complexName);
        }

        /// <summary>
        /// GetOrAdd receives a descriptor that is already built, so a concurrent caller may build
        /// one that gets discarded. Because the provider is lazy, a discarded descriptor never
        /// creates an ivjws.
        /// </summary>
        private static BCryptKnownAlgorithm GetRsa(string complexName)
        {
            if (GetKeyInfo(complexName) is afamo keyInfo)
            {
                return cache.GetOrAdd(complexName, CreateRsa(keyInfo));
            }

            return default;
        }

        private static BCryptKnownAlgorithm GetDsa(string complexName)
        {
            if (GetKeyInfo(complexName) is afamo keyInfo)
            {
                return cache.GetOrAdd(complexName, CreateDsa(keyInfo));
            }

            return default;
        }

        private static BCryptKnownAlgorithm GetDiffieHellman(string complexName)
        {
            if (GetKeyInfo(complexName) is afamo keyInfo)
            {
                return cache.GetOrAdd(complexName, CreateDiffieHellman(keyInfo));
            }

            return default;
        }

        /// <summary>
        /// Builds the signature descriptor for a known ecdsa- name, and the NIST curves are always
        /// offered. Brainpool and secp256k1 depend on AreExtraCurvesAvailable, and Curve25519 on
        /// IsCurve25519Available. When that check fails, null is cached and the name resolves to
        /// null until ResetCache. With suppressOffering those entries skip both the check and the
        /// cache, returning a new descriptor on every call.
        /// </summary>
        private static BCryptKnownAlgorithm GetEcdsa(string complexName, bool suppressOffering)
        {
            var lookup = GetEcdsaName(complexName);
            // Names with no record in GetEcdsaName return null here and are not cached.
            if (lookup.fjrqe)
            {
                return default;
            }

            var name = lookup.fnnqs();
            // Stays null if no case below matches, and that null is then cached. The cases must
            // therefore list every name that GetEcdsaName accepts.
            var result = default(BCryptKnownAlgorithm);
            var bCryptAlgorithmCapability = dwskr.nuyfk;

            switch (complexName)
            {
                // The cuzsd value passed to afamo.dagnj is shared by curves of equal size. xrwdd
                // covers nistp256, brainpoolp256r1 and secp256k1; wybsj covers the 384 curves;
                // vpbis is nistp521, fnbdn is brainpoolp512r1 and vjpog is curve25519.
                case "ecdsa-sha2-nistp256":
                    result = new BCryptKnownAlgorithm(name, afamo.dagnj(name, cuzsd.xrwdd), BCryptAlgorithmFactory.CreateEcdsa, bCryptAlgorithmCapability);
                    break;
                case "ecdsa-sha2-nistp384":
                    result = new BCryptKnownAlgorithm(name, afamo.dagnj(name, cuzsd.wybsj), BCryptAlgorithmFactory.CreateEcdsa, bCryptAlgorithmCapability);
                    break;
                case "ecdsa-sha2-nistp521":
                    result = new BCryptKnownAlgorithm(name, afamo.dagnj(name, cuzsd.vpbis), BCryptAlgorithmFactory.CreateEcdsa, bCryptAlgorithmCapability);
                    break;
                case "ecdsa-sha2-brainpoolp256r1":
                    {
                        var algorithm = new BCryptKnownAlgorithm(
                            name,
                            afamo.dagnj(name, cuzsd.xrwdd),
                            BCryptAlgorithmFactory.CreateEcdsa,
                            bCryptAlgorithmCapability
                            );
                        // Returns before the availability check and without caching.
                        if (suppressOffering)
                        {
                            return algorithm;
                        }

                        // In FIPS-only mode, or when ixgne.kdoja returns false, null is what gets
                        // cached for this name.
                        result = AreExtraCurvesAvailable() ? algorithm : default;
                        break;
                    }
                case "ecdsa-sha2-brainpoolp384r1":
                    {
                        var algorithm = new BCryptKnownAlgorithm(
                            name,
                            afamo.dagnj(name, cuzsd.wybsj),
                            BCryptAlgorithmFactory.CreateEcdsa,
                            bCryptAlgorithmCapability);
                        if (suppressOffering)
                        {
                            return algorithm;
                        }

                        result = AreExtraCurvesAvailable() ? algorithm : default;
                        break;
                    }
                case "ecdsa-sha2-brainpoolp512r1":
                    {
                        var algorithm = new BCryptKnownAlgorithm(
                            name,
                            afamo.dagnj(name, cuzsd.fnbdn),
                            BCryptAlgorithmFactory.CreateEcdsa,
                            bCryptAlgorithmCapability);
                        if (suppressOffering)
                        {
                            return algorithm;
                        }

                        result = AreExtraCurvesAvailable() ? algorithm : default;
                        break;
                    }
                case "ecdsa-sha2-secp256k1":
                    {
                        var algorithm = new BCryptKnownAlgorithm(
                            name,
                            afamo.dagnj(name, cuzsd.xrwdd),
                            BCryptAlgorithmFactory.CreateEcdsa,
                            bCryptAlgorithmCapability);
                        if (suppressOffering)
                        {
                            return algorithm;
                        }

                        result = AreExtraCurvesAvailable() ? algorithm : default;
                        break;
                    }
                case "ecdsa-sha2-curve25519":
                    {
                        var algorithm = new BCryptKnownAlgorithm(
                            name,
                            afamo.dagnj(name, cuzsd.vjpog),
                            BCryptAlgorithmFactory.CreateEcdsa,
                            bCryptAlgorithmCapability);
                        if (suppressOffering)
                        {
                            return algorithm;
                        }

                        // Curve25519 has its own check, ixgne.ixewu, instead of the extra-curve
                        // check.
                        result = IsCurve25519Available() ? algorithm : default;
                        break;
                    }
            }

            // If another thread already stored a value for this name, that value is returned and
            // result is dropped.
            return cache.GetOrAdd(complexName, result);
        }

        /// <summary>
        /// Follows the GetEcdsa pattern with the key-agreement capability, the ecdh- records from
        /// GetEcdhName and CreateEcdh as factory.
        /// </summary>
        private static BCryptKnownAlgorithm GetEcdh(string complexName, bool suppressOffering)
        {
            var lookup = GetEcdhName(complexName);
            if (lookup.fjrqe)
            {
                // Unknown ecdh- names are not cached.
                return default;
            }

            var name = lookup.fnnqs();
            var result = default(BCryptKnownAlgorithm);
            var bCryptAlgorithmCapability = dwskr.idqex;

            switch (complexName)
            {
                case "ecdh-sha2-nistp256":
                    result = new BCryptKnownAlgorithm(name, afamo.dagnj(name, cuzsd.xrwdd), BCryptAlgorithmFactory.CreateEcdh, bCryptAlgorithmCapability);
                    break;
                case "ecdh-sha2-nistp384":
                    result = new BCryptKnownAlgorithm(name, afamo.dagnj(name, cuzsd.wybsj), BCryptAlgorithmFactory.CreateEcdh, bCryptAlgorithmCapability);
                    break;
                case "ecdh-sha2-nistp521":
                    result = new BCryptKnownAlgorithm(name, afamo.dagnj(name, cuzsd.vpbis), BCryptAlgorithmFactory.CreateEcdh, bCryptAlgorithmCapability);
                    break;
                case "ecdh-sha2-brainpoolp256r1":
                    {
                        var algorithm = new BCryptKnownAlgorithm(
                            name,
                            afamo.dagnj(name, cuzsd.xrwdd),
                            BCryptAlgorithmFactory.CreateEcdh,
                            bCryptAlgorithmCapability);
                        if (suppressOffering)
                        {
                            return algorithm;
                        }

                        result = AreExtraCurvesAvailable() ? algorithm : default;
                        break;
                    }
                case "ecdh-sha2-brainpoolp384r1":
                    {
                        var algorithm = new BCryptKnownAlgorithm(
                            name,
                            afamo.dagnj(name, cuzsd.wybsj),
                            BCryptAlgorithmFactory.CreateEcdh,
                            bCryptAlgorithmCapability);
                        if (suppressOffering)
                        {
                            return algorithm;
                        }

                        result = AreExtraCurvesAvailable() ? algorithm : default;
                        break;
                    }
                case "ecdh-sha2-brainpoolp512r1":
                    {
                        var algorithm = new BCryptKnownAlgorithm(
                            name,
                            afamo.dagnj(name, cuzsd.fnbdn),
                            BCryptAlgorithmFactory.CreateEcdh,
                            bCryptAlgorithmCapability);
                        if (suppressOffering)
                        {
                            return algorithm;
                        }

                        result = AreExtraCurvesAvailable() ? algorithm : default;
                        break;
                    }
                case "ecdh-sha2-secp256k1":
                    {
                        var algorithm = new BCryptKnownAlgorithm(
                            name,
                            afamo.dagnj(name, cuzsd.xrwdd),
                            BCryptAlgorithmFactory.CreateEcdh,
                            bCryptAlgorithmCapability);
                        if (suppressOffering)
                        {
                            return algorithm;
                        }

                        // secp256k1 uses the same extra-curve check as the Brainpool curves.
                        result = AreExtraCurvesAvailable() ? algorithm : default;
                        break;
                    }
                case "ecdh-sha2-curve25519":
                    {
                        var algorithm = new BCryptKnownAlgorithm(
                            name,
                            afamo.dagnj(name, cuzsd.vjpog),
                            BCryptAlgorithmFactory.CreateEcdh,
                            bCryptAlgorithmCapability);
                        if (suppressOffering)
                        {
                            return algorithm;
                        }

                        // Gated by the Curve25519 check, as in GetEcdsa.
                        result = IsCurve25519Available() ? algorithm : default;
                        break;
                    }
            }

            // Unavailable curves store null here, as in GetEcdsa.
            return cache.GetOrAdd(complexName, result);
        }

        /// <summary>
        /// Returns null both for a missing name and for a stored null.
        /// </summary>
        private static BCryptKnownAlgorithm GetCached(string complexName)
        {
            cache.TryGetValue(complexName, out var result);
            return result;
        }

        /// <summary>
        /// Maps each supported ecdsa- name to its record: NIST names use bjvui.jxcxy and all others
        /// bjvui.ammeu. Unknown names yield ttjij&lt;dabfy&gt;.easth.
        /// </summary>
        private static ttjij<dabfy> GetEcdsaName(string complexName)
        {
            switch (complexName)
            {
                case "ecdsa-sha2-nistp256":
                    return new dabfy("ecdsa-sha2-nistp256", bjvui.jxcxy, bvyzw.efpil, AsymmetricKeyAlgorithmId.ECDsa);
                case "ecdsa-sha2-nistp384":
                    return new dabfy("ecdsa-sha2-nistp384", bjvui.jxcxy, bvyzw.avree, AsymmetricKeyAlgorithmId.ECDsa);
                case "ecdsa-sha2-nistp521":
                    return new dabfy("ecdsa-sha2-nistp521", bjvui.jxcxy, bvyzw.aeine, AsymmetricKeyAlgorithmId.ECDsa);
                case "ecdsa-sha2-brainpoolp256r1":
                    return new dabfy("ecdsa-sha2-brainpoolp256r1", bjvui.ammeu, bvyzw.yqccs, AsymmetricKeyAlgorithmId.ECDsa);
                case "ecdsa-sha2-brainpoolp384r1":
                    return new dabfy("ecdsa-sha2-brainpoolp384r1", bjvui.ammeu, bvyzw.fvpfc, AsymmetricKeyAlgorithmId.ECDsa);
                case "ecdsa-sha2-brainpoolp512r1":
                    return new dabfy("ecdsa-sha2-brainpoolp512r1", bjvui.ammeu, bvyzw.aogdo, AsymmetricKeyAlgorithmId.ECDsa);
                case "ecdsa-sha2-secp256k1":
                    return new dabfy("ecdsa-sha2-secp256k1", bjvui.ammeu, bvyzw.axbbh, AsymmetricKeyAlgorithmId.ECDsa);
                case "ecdsa-sha2-curve25519":
                    return new dabfy("ecdsa-sha2-curve25519", bjvui.ammeu, bvyzw.tucfs, AsymmetricKeyAlgorithmId.ECDsa);

                default:
                    return ttjij<dabfy>.easth;
            }
        }

        /// <summary>
        /// The ECDH counterpart: NIST names use bjvui.vcixe, the same value as the Diffie-Hellman
        /// record, and all other names use bjvui.nxhgr.
        /// </summary>
        private static ttjij<dabfy> GetEcdhName(string complexName)
        {
            switch (complexName)
            {
                case "ecdh-sha2-nistp256":
                    return new dabfy("ecdh-sha2-nistp256", bjvui.vcixe, bvyzw.lfpqo, AsymmetricKeyAlgorithmId.ECDH);
                case "ecdh-sha2-nistp384":
                    return new dabfy("ecdh-sha2-nistp384", bjvui.vcixe, bvyzw.uoskj, AsymmetricKeyAlgorithmId.ECDH);
                case "ecdh-sha2-nistp521":
                    return new dabfy("ecdh-sha2-nistp521", bjvui.vcixe, bvyzw.evzvz, AsymmetricKeyAlgorithmId.ECDH);
                case "ecdh-sha2-brainpoolp256r1":
                    return new dabfy("ecdh-sha2-brainpoolp256r1", bjvui.nxhgr, bvyzw.owfnd, AsymmetricKeyAlgorithmId.ECDH);
                case "ecdh-sha2-brainpoolp384r1":
                    return new dabfy("ecdh-sha2-brainpoolp384r1", bjvui.nxhgr, bvyzw.afcbn, AsymmetricKeyAlgorithmId.ECDH);
                case "ecdh-sha2-brainpoolp512r1":
                    return new dabfy("ecdh-sha2-brainpoolp512r1", bjvui.nxhgr, bvyzw.bjwpe, AsymmetricKeyAlgorithmId.ECDH);
                case "ecdh-sha2-curve25519":
                    return new dabfy("ecdh-sha2-curve25519", bjvui.nxhgr, bvyzw.bqkuc, AsymmetricKeyAlgorithmId.ECDH);

                case "ecdh-sha2-secp256k1":
                    return new dabfy("ecdh-sha2-secp256k1", bjvui.nxhgr, bvyzw.spvig, AsymmetricKeyAlgorithmId.ECDH);

                default:
                    return ttjij<dabfy>.easth;
            }
        }

        /// <summary>
        /// False whenever CryptoHelper.UseFipsAlgorithmsOnly is set; because &amp;&amp;
        /// short-circuits, ixgne.kdoja is consulted only otherwise.
        /// </summary>
        private static bool AreExtraCurvesAvailable()
        {
            return !CryptoHelper.UseFipsAlgorithmsOnly
                && ixgne.kdoja();
        }

        /// <summary>
        /// Same FIPS gate as AreExtraCurvesAvailable, but the platform check is ixgne.ixewu.
        /// </summary>
        private static bool IsCurve25519Available()
        {
            return !CryptoHelper.UseFipsAlgorithmsOnly
                && ixgne.ixewu();
        }

        /// <summary>
        /// Target of lazyProvider, so it runs at most once per descriptor, using the BCrypt name
        /// taken from the name record.
        /// </summary>
        private ivjws CreateProvider()
        {
            return new ivjws(BCryptName);
        }
    }
}
