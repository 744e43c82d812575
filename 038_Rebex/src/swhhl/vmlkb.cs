/*
 * Resolves an algorithm name such as "ecdh-sha2-nistp256", "mlkem768" or an RSA, DSA or DH name
 * into a vmlkb. Each vmlkb bundles a complex name (myhzq), key-pair info (gwigw), capability flags
 * and a gnfli factory that builds the matching vcffw. uzhfh is the entry point. It returns a
 * cached entry if there is one; otherwise it dispatches on the name prefix to one Get* method,
 * which builds the entry and stores it under the requested name with cache.djesx. The static cache
 * is shared by all callers and is created only by jumfh, which the static constructor runs when
 * CryptoHelper.cfmta is true. The public lookups return null when cfmta is false, so the cache is
 * not read then.
 */
namespace swhhl
{
    using System;
    using System.Security.Cryptography;
    using Rebex.Security.Cryptography;

    /// <summary>
    /// Contains information about supported cryptographic algorithms.
    /// </summary>
    internal sealed class vmlkb
    {
        // Cache of supported cryptographic algorithms indexed by a complex algorithm name.
        private static bynag<string, vmlkb> cache;
        /// <summary>
        /// Called by yqnxn with this instance. It is one of the gnfli methods, chosen by the Get*
        /// or Create* method that built the entry.
        /// </summary>
        private readonly kgbsq<vmlkb, vcffw> algFactory;
        /// <summary>
        /// Receives CreateBCryptAlgorithmName as a method group, and rwprw reads its value through
        /// aeddk. jumfh disposes that value for cached entries.
        /// </summary>
        private readonly lkytm<czybq> lazyAlgorithmName;
        /// <summary>
        /// Set from vmlys.fgpcj. RSA, DSA, ECDSA and ML-DSA entries pass that flag.
        /// </summary>
        private bool canSign;
        /// <summary>
        /// Set from vmlys.psjdc. DH and ECDH entries pass that flag.
        /// </summary>
        private bool canAgree;
        /// <summary>
        /// Set from vmlys.hbieh, which only CreateRsa passes.
        /// </summary>
        private bool rsaCapability;
        /// <summary>
        /// Set from vmlys.ipohb, which only GetMlKem passes.
        /// </summary>
        private bool canEncapsulate;
        private myhzq complexName;
        private gwigw keyInfo;

        /// <summary>
        /// The static constructor runs once before the type is first used, so the cache exists
        /// before any lookup whenever cfmta is true at that point.
        /// </summary>
        static vmlkb()
        {
            yydac();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="vmlkb"/> class.
        /// </summary>
        /// <param name="complexName">The complex name of the cryptographic algorithms.</param>
        /// <param name="keyInfo">Information about key pair.</param>
        /// <param name="algFactory">The factory method for <see cref="vcffw"/>.</param>
        /// <param name="bCryptAlgorithmCapability">The capabilities of the <paramref name="algFactory"/>.</param>
        /// <exception cref="ArgumentNullException">Thrown if <paramref name="complexName"/>, <paramref name="keyInfo"/> or <paramref name="algFactory"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentException">Thrown if <paramref name="bCryptAlgorithmCapability"/> is zero.</exception>
        public vmlkb(myhzq complexName, gwigw keyInfo, kgbsq<vmlkb, vcffw> algFactory, vmlys bCryptAlgorithmCapability)
        {
            // All four arguments are checked before anything is assigned. A capability of zero
            // would leave all four flags false, so it is rejected.
            if (complexName == null)
                throw new ArgumentNullException(nameof(complexName));
            if (keyInfo == null)
                throw new ArgumentNullException(nameof(keyInfo));
            if (algFactory == null)
                throw new ArgumentNullException(nameof(algFactory));
            if (bCryptAlgorithmCapability == 0)
                throw new ArgumentException(nameof(bCryptAlgorithmCapability));

            qojha = complexName;
            zqdix = keyInfo;
            this.algFactory = algFactory;
            // Each flag is tested on its own, so a combined value sets several properties. For
            // example, CreateRsa passes fgpcj | hbieh, which makes kvpcm and pikju true and zztph
            // and lzjzs false.
            kvpcm = (bCryptAlgorithmCapability & vmlys.fgpcj) != 0;
            zztph = (bCryptAlgorithmCapability & vmlys.psjdc) != 0;
            pikju = (bCryptAlgorithmCapability & vmlys.hbieh) != 0;
            lzjzs = (bCryptAlgorithmCapability & vmlys.ipohb) != 0;
            // CreateBCryptAlgorithmName is passed as a method group rather than invoked, so the
            // czybq comes from it when rwprw reads aeddk.
            lazyAlgorithmName = new lkytm<czybq>(this.CreateBCryptAlgorithmName, yfddq.vtgah);
        }

        /// <summary>
        /// Gets a value indicating whether the <see cref="vmlkb"/> supports signing.
        /// </summary>
        public bool kvpcm
        {
            get => canSign;
            private set => canSign = value;
        }

        /// <summary>
        /// Gets a value indicating whether the <see cref="vmlkb"/> supports asserting DH agreement.
        /// </summary>
        public bool zztph
        {
            get => canAgree;
            // Unlike kvpcm and lzjzs, this setter is public. Cached instances are shared, so a
            // change here is seen by every later lookup of the same name.
            set => canAgree = value;
        }

        /// <summary>
        /// Gets a value indicating whether the <see cref="vmlkb"/> has the RSA-specific <see cref="vmlys.hbieh"/> capability.
        /// </summary>
        public bool pikju
        {
            get => rsaCapability;
            // Public setter as well, with the same sharing effect on cached entries.
            set => rsaCapability = value;
        }

        /// <summary>
        /// Gets a value indicating whether the <see cref="vmlkb"/> supports asserting ML-KEM encapsulation.
        /// </summary>
        public bool lzjzs
        {
            get => canEncapsulate;
            private set => canEncapsulate = value;
        }

        /// <summary>
        /// Gets the BCrypt name of cryptographic algorithms.
        /// </summary>
        public czybq rwprw => lazyAlgorithmName.aeddk;

        /// <summary>
        /// Gets the complex name of cryptographic algorithms.
        /// </summary>
        public myhzq qojha
        {
            get => complexName;
            private set => complexName = value;
        }

        /// <summary>
        /// Gets the key pair information.
        /// </summary>
        public gwigw zqdix
        {
            get => keyInfo;
            private set => keyInfo = value;
        }

        /// <summary>
        /// Gets the <see cref="ymitm"/> of the <see cref="vmlkb"/>.
        /// </summary>
        public ymitm zinak => qojha.yijtz;

        /// <summary>
        /// Gets the <see cref="Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId"/>.
        /// </summary>
        public AsymmetricKeyAlgorithmId lfoka => qojha.ybcbo;

        /// <summary>
        /// Initializes the cache of supported cryptographic algorithms.
        /// </summary>
        public static void yydac()
        {
            // When cfmta is false the cache is left unset. uzhfh and pxbsq test the same flag
            // before touching the cache.
            if (!CryptoHelper.cfmta)
                return;

            // jumfh both disposes existing entries and creates the empty dictionary, so a repeat
            // call to yydac acts as a reset.
            jumfh();
        }

        /// <summary>
        /// Creates the <see cref="vmlkb"/> object for the specified cryptographic algorithm name.
        /// </summary>
        /// <param name="complexName">The complex name of the cryptographic algorithms.</param>
        /// <param name="forDummyKeyPair"><see langword="true"/> to create <see cref="vmlkb"/> for dummy key pair; otherwise, <see langword="false"/>.</param>
        /// <returns>The instance of the <see cref="vmlkb"/> if the algorithm is supported; otherwise, <see langword="null"/>.</returns>
        /// <exception cref="ArgumentNullException">Thrown if <paramref name="complexName"/> is <see langword="null"/>.</exception>
        public static vmlkb uzhfh(string complexName, bool forDummyKeyPair = false)
        {
            // This check comes first, so a null name throws even when cfmta is false.
            if (complexName == null)
                throw new ArgumentNullException(nameof(complexName));

            if (!CryptoHelper.cfmta)
                return null;

            // The cache is consulted before prefix dispatch. A hit skips parsing and the
            // forDummyKeyPair handling, so a dummy request for a name already cached gets the
            // shared entry.
            vmlkb value = GetCached(complexName);
            if (value != null)
                return value;

            // Prefixes are compared ordinally and case-sensitively. None of the seven prefixes
            // begins another, so the order of these checks does not change the result, and a name
            // matching none of them yields null.
            if (complexName.StartsWith("ecdh-", StringComparison.Ordinal))
                return GetEcdh(complexName, forDummyKeyPair);

            if (complexName.StartsWith("ecdsa-", StringComparison.Ordinal))
                return GetEcdsa(complexName, forDummyKeyPair);

            if (complexName.StartsWith("mldsa", StringComparison.Ordinal))
                return GetMlDsa(complexName);

            if (complexName.StartsWith("dh", StringComparison.Ordinal))
                return GetDh(complexName);

            if (complexName.StartsWith("mlkem", StringComparison.Ordinal))
                return GetMlKem(complexName);

            if (complexName.StartsWith("rsa", StringComparison.Ordinal))
                return GetRsa(complexName);

            if (complexName.StartsWith("dsa", StringComparison.Ordinal))
                return GetDsa(complexName);

            return null;
        }

        /// <summary>
        /// Creates the <see cref="vmlkb"/> object for the specified <see cref="hinmp"/>.
        /// </summary>
        /// <param name="bCryptAlgorithmTraits">The <see cref="hinmp"/> for cryptographic algorithms.</param>
        /// <returns>The instance of the <see cref="vmlkb"/> if the algorithm is supported; otherwise, <see langword="null"/>.</returns>
        /// <exception cref="ArgumentNullException">Thrown if <paramref name="bCryptAlgorithmTraits"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentException">Thrown if <paramref name="bCryptAlgorithmTraits"/> is <see langword="default"/>.</exception>
        public static vmlkb pxbsq(hinmp bCryptAlgorithmTraits)
        {
            // Null and the hegnw() case are rejected before the cfmta check, so they throw
            // whatever the crypto availability.
            if (bCryptAlgorithmTraits == null)
                throw new ArgumentNullException(nameof(bCryptAlgorithmTraits));
            if (bCryptAlgorithmTraits.hegnw())
                throw new ArgumentException(nameof(bCryptAlgorithmTraits));

            if (!CryptoHelper.cfmta)
                return null;

            // The traits are turned into a name by iylrj and resolved through uzhfh, so they share
            // its cache, with forDummyKeyPair left false.
            return uzhfh(bCryptAlgorithmTraits.iylrj());
        }

        /// <summary>
        /// Retrieves the instance of the <see cref="vcffw"/>.
        /// </summary>
        /// <returns>The <see cref="vcffw"/>.</returns>
        public vcffw yqnxn()
        {
            // The factory is invoked on every call and each gnfli method returns a new object, so
            // callers never share a vcffw through this method.
            return algFactory(this);
        }

        /// <summary>
        /// Clears all cached cryptographic algorithms.
        /// </summary>
        public static void jumfh()
        {
            // On the first run cache is null, and only the new dictionary is created.
            if (cache != null)
            {
                foreach (var cipher in cache.Values)
                {
                    // Each cached entry's czybq, read through rwprw, is disposed before the
                    // dictionary is dropped.
                    cipher.rwprw.Dispose();
                }
            }

            // The dictionary is replaced rather than cleared, so later lookups build and cache
            // fresh vmlkb instances.
            cache = new bynag<string, vmlkb>();
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            // Formats zinak, the ymitm taken from the complex name, rather than rwprw, so ToString
            // does not read the lkytm.
            return uaoox.xvlpx("KeyInfo: {0}, BCryptAlgorithmName: {1}", zqdix, zinak);
        }

        private static vmlkb CreateRsa(gwigw keyInfo)
        {
            // All RSA entries use the same myhzq, named "rsa"; the key size is carried only by
            // keyInfo.
            return new vmlkb(new myhzq("rsa", ulpqf.jlgfg, ymitm.wgtpr, AsymmetricKeyAlgorithmId.RSA), keyInfo, gnfli.rqrhz, vmlys.fgpcj | vmlys.hbieh);
        }

        private static vmlkb CreateDh(gwigw keyInfo)
        {
            // DH entries get only the psjdc capability and the gnfli.lqilh factory.
            return new vmlkb(new myhzq("dh", ulpqf.ovbrl, ymitm.auiln, AsymmetricKeyAlgorithmId.DiffieHellman), keyInfo, gnfli.lqilh, vmlys.psjdc);
        }

        private static vmlkb CreateDsa(gwigw keyInfo)
        {
            // DSA entries get only the signing flag fgpcj and the gnfli.rnddh factory.
            return new vmlkb(new myhzq("dsa", ulpqf.jlgfg, ymitm.hgdkk, AsymmetricKeyAlgorithmId.DSA), keyInfo, gnfli.rnddh, vmlys.fgpcj);
        }

        private static gwigw GetKeyInfo(string dhAlgorithmOrKeySize)
        {
            // gwigw.bzfrx tests the string with the stgyr predicates for DH, RSA and DSA, in that
            // order, and parses a key size with ambyc.hmodj. It returns null when no predicate
            // matches or no size parses.
            return gwigw.bzfrx(dhAlgorithmOrKeySize);
        }

        private static vmlkb GetRsa(string alg)
        {
            gwigw keyInfo = GetKeyInfo(alg);
            // A null keyInfo means the name was not accepted or had no key size, and nothing is
            // cached.
            if (keyInfo == null)
            {
                return null;
            }

            var rsa = CreateRsa(keyInfo);
            // The full requested name is the cache key, so each distinct name gets its own entry.
            return cache.djesx(alg, rsa);
        }

        private static vmlkb GetDsa(string alg)
        {
            gwigw keyInfo = GetKeyInfo(alg);
            if (keyInfo == null)
            {
                return null;
            }

            var dsa = CreateDsa(keyInfo);
            return cache.djesx(alg, dsa);
        }

        private static vmlkb GetDh(string alg)
        {
            gwigw keyInfo = GetKeyInfo(alg);
            if (keyInfo == null)
            {
                return null;
            }

            var dh = CreateDh(keyInfo);
            return cache.djesx(alg, dh);
        }

        private static vmlkb GetMlKem(string name)
        {
            var traitsReceiver = GetMlKemName(name);

            // soxyx rejects the dsfjo result that GetMlKemName gives for any name other than its
            // three listed ones, and no entry is cached then.
            if (traitsReceiver.soxyx)
            {
                return null;
            }

            // The key size is derived from the name by kklmx.alkmr. A kgomf of 0 rejects the name
            // before anything is built or cached.
            var keySize = new ambyc(kklmx.alkmr(name));
            if (keySize.kgomf == 0)
            {
                return null;
            }

            // rlulc yields the myhzq built by GetMlKemName, and the same object goes to both the
            // vmlkb and gwigw.fkvrc.
            var cn = traitsReceiver.rlulc();
            // gwigw.fkvrc sets the ML-KEM private and public blob names and a trxlo. Since ipohb
            // is the only capability, only lzjzs is true.
            var mldsa = new vmlkb(cn, gwigw.fkvrc(cn, keySize), gnfli.wwnds, vmlys.ipohb);
            return cache.djesx(name, mldsa);
        }

        private static vmlkb GetEcdsa(string alg, bool forDummyKeyPair)
        {
            var traitsReceiver = GetEcdsaName(alg);

            if (traitsReceiver.soxyx)
            {
                return null;
            }

            var cn = traitsReceiver.rlulc();

            // ecdsa stays null unless a case assigns it. The cases mirror the names accepted by
            // GetEcdsaName.
            vmlkb ecdsa = null;
            // Every ECDSA entry gets only fgpcj and the gnfli.zvimr factory.
            vmlys capability = vmlys.fgpcj;
            switch (alg)
            {
                case "ecdsa-sha2-nistp256":
                    // The three NIST curves are built and cached with no support check, whatever
                    // forDummyKeyPair is.
                    ecdsa = new vmlkb(cn, gwigw.budxl(cn, ambyc.huqtd), gnfli.zvimr, capability);
                    break;

                case "ecdsa-sha2-nistp384":
                    ecdsa = new vmlkb(cn, gwigw.budxl(cn, ambyc.otgvu), gnfli.zvimr, capability);
                    break;

                case "ecdsa-sha2-nistp521":
                    ecdsa = new vmlkb(cn, gwigw.budxl(cn, ambyc.njvpz), gnfli.zvimr, capability);
                    break;

                case "ecdsa-sha2-brainpoolp256r1":
                    // The entry is built before the support check. With forDummyKeyPair it is
                    // returned at once, skipping both AreNonNistCurvesSupported and the cache, so
                    // each dummy call builds a new instance.
                    var bp256 = new vmlkb(cn, gwigw.budxl(cn, ambyc.huqtd), gnfli.zvimr, capability);
                    if (forDummyKeyPair)
                    {
                        return bp256;
                    }

                    // When non-NIST curves are unavailable, ecdsa becomes null and that null is
                    // what reaches djesx.
                    ecdsa = AreNonNistCurvesSupported() ? bp256 : null;
                    break;

                case "ecdsa-sha2-brainpoolp384r1":
                    var bp384 = new vmlkb(cn, gwigw.budxl(cn, ambyc.otgvu), gnfli.zvimr, capability);
                    if (forDummyKeyPair)
                    {
                        return bp384;
                    }

                    ecdsa = AreNonNistCurvesSupported() ? bp384 : null;
                    break;

                case "ecdsa-sha2-brainpoolp512r1":
                    var bp512 = new vmlkb(cn, gwigw.budxl(cn, ambyc.mqelp), gnfli.zvimr, capability);
                    if (forDummyKeyPair)
                    {
                        return bp512;
                    }

                    ecdsa = AreNonNistCurvesSupported() ? bp512 : null;
                    break;

                case "ecdsa-sha2-secp256k1":
                    var secp256k1 = new vmlkb(cn, gwigw.budxl(cn, ambyc.huqtd), gnfli.zvimr, capability);
                    if (forDummyKeyPair)
                    {
                        return secp256k1;
                    }

                    ecdsa = AreNonNistCurvesSupported() ? secp256k1 : null;
                    break;

                case "ecdsa-sha2-curve25519":
                    // curve25519 uses ambyc.dhmzs and its own check, IsCurve25519Supported,
                    // instead of AreNonNistCurvesSupported.
                    var curve25519 = new vmlkb(cn, gwigw.budxl(cn, ambyc.dhmzs), gnfli.zvimr, capability);
                    if (forDummyKeyPair)
                    {
                        return curve25519;
                    }

                    ecdsa = IsCurve25519Supported() ? curve25519 : null;
                    break;
            }

            // The requested name is the key. The value is null when the curve check failed.
            return cache.djesx(alg, ecdsa);
        }

        private static vmlkb GetMlDsa(string alg)
        {
            var traitsReceiver = GetMlDsaName(alg);

            if (traitsReceiver.soxyx)
            {
                return null;
            }

            // Same size rule as GetMlKem: kklmx.alkmr applied to the name, with the name rejected
            // when kgomf is 0.
            var keySize = new ambyc(kklmx.alkmr(alg));
            if (keySize.kgomf == 0)
            {
                return null;
            }

            var cn = traitsReceiver.rlulc();
            // gwigw.nzqrd supplies the ML-DSA blob names and an hptng. The fgpcj capability makes
            // kvpcm true, and the vcffw is built by gnfli.salnh.
            var mldsa = new vmlkb(cn, gwigw.nzqrd(cn, keySize), gnfli.salnh, vmlys.fgpcj);
            return cache.djesx(alg, mldsa);
        }

        private static vmlkb GetEcdh(string alg, bool forDummyKeyPair)
        {
            var traitsReceiver = GetEcdhName(alg);

            if (traitsReceiver.soxyx)
            {
                return null;
            }

            var cn = traitsReceiver.rlulc();

            vmlkb ecdh = null;
            // Every ECDH entry gets only psjdc and the gnfli.lkaxo factory.
            vmlys capability = vmlys.psjdc;
            switch (alg)
            {
                case "ecdh-sha2-nistp256":
                    // NIST curves are built and cached without a support check, as in GetEcdsa.
                    ecdh = new vmlkb(cn, gwigw.budxl(cn, ambyc.huqtd), gnfli.lkaxo, capability);
                    break;

                case "ecdh-sha2-nistp384":
                    ecdh = new vmlkb(cn, gwigw.budxl(cn, ambyc.otgvu), gnfli.lkaxo, capability);
                    break;

                case "ecdh-sha2-nistp521":
                    ecdh = new vmlkb(cn, gwigw.budxl(cn, ambyc.njvpz), gnfli.lkaxo, capability);
                    break;

                case "ecdh-sha2-brainpoolp256r1":
                    // As in GetEcdsa, a dummy request returns the new entry uncached and without
                    // the support check.
                    var bp256 = new vmlkb(cn, gwigw.budxl(cn, ambyc.huqtd), gnfli.lkaxo, capability);
                    if (forDummyKeyPair)
                    {
                        return bp256;
                    }

                    ecdh = AreNonNistCurvesSupported() ? bp256 : null;
                    break;

                case "ecdh-sha2-brainpoolp384r1":
                    var bp384 = new vmlkb(cn, gwigw.budxl(cn, ambyc.otgvu), gnfli.lkaxo, capability);
                    if (forDummyKeyPair)
                    {
                        return bp384;
                    }

                    ecdh = AreNonNistCurvesSupported() ? bp384 : null;
                    break;

                case "ecdh-sha2-brainpoolp512r1":
                    var bp512 = new vmlkb(cn, gwigw.budxl(cn, ambyc.mqelp), gnfli.lkaxo, capability);
                    if (forDummyKeyPair)
                    {
                        return bp512;
                    }

                    ecdh = AreNonNistCurvesSupported() ? bp512 : null;
                    break;

                case "ecdh-sha2-secp256k1":
                    var secp256k1 = new vmlkb(cn, gwigw.budxl(cn, ambyc.huqtd), gnfli.lkaxo, capability);
                    if (forDummyKeyPair)
                    {
                        return secp256k1;
                    }

                    ecdh = AreNonNistCurvesSupported() ? secp256k1 : null;
                    break;

                case "ecdh-sha2-curve25519":
                    var curve25519 = new vmlkb(cn, gwigw.budxl(cn, ambyc.dhmzs), gnfli.lkaxo, capability);
                    if (forDummyKeyPair)
                    {
                        return curve25519;
                    }

                    // curve25519 again depends on IsCurve25519Supported rather than the non-NIST
                    // check.
                    ecdh = IsCurve25519Supported() ? curve25519 : null;
                    break;
            }

            // Cached under the requested name; the value is null when the support check failed.
            return cache.djesx(alg, ecdh);
        }

        private static vmlkb GetCached(string name)
        {
            // On a miss this returns whatever TryGetValue leaves in cd, and uzhfh treats a null
            // result as a miss.
            cache.TryGetValue(name, out vmlkb cd);
            return cd;
        }

        private static vmlce<myhzq> GetEcdsaName(string alg)
        {
            switch (alg)
            {
                case "ecdsa-sha2-nistp256":
                    // NIST ECDSA names use ulpqf.excnk, while the brainpool, secp256k1 and
                    // curve25519 names use ulpqf.jnrmh. Each name has its own ymitm.
                    return new myhzq(alg, ulpqf.excnk, ymitm.isige, AsymmetricKeyAlgorithmId.ECDsa);

                case "ecdsa-sha2-nistp384":
                    return new myhzq(alg, ulpqf.excnk, ymitm.mlnst, AsymmetricKeyAlgorithmId.ECDsa);

                case "ecdsa-sha2-nistp521":
                    return new myhzq(alg, ulpqf.excnk, ymitm.fitjl, AsymmetricKeyAlgorithmId.ECDsa);

                case "ecdsa-sha2-brainpoolp256r1":
                    return new myhzq(alg, ulpqf.jnrmh, ymitm.kewjo, AsymmetricKeyAlgorithmId.ECDsa);

                case "ecdsa-sha2-brainpoolp384r1":
                    return new myhzq(alg, ulpqf.jnrmh, ymitm.qzxwc, AsymmetricKeyAlgorithmId.ECDsa);

                case "ecdsa-sha2-brainpoolp512r1":
                    return new myhzq(alg, ulpqf.jnrmh, ymitm.zuclb, AsymmetricKeyAlgorithmId.ECDsa);

                case "ecdsa-sha2-secp256k1":
                    return new myhzq(alg, ulpqf.jnrmh, ymitm.ejqcl, AsymmetricKeyAlgorithmId.ECDsa);

                case "ecdsa-sha2-curve25519":
                    return new myhzq(alg, ulpqf.jnrmh, ymitm.ptpht, AsymmetricKeyAlgorithmId.ECDsa);

                default:
                    // Any other name returns vmlce.dsfjo, which GetEcdsa rejects through soxyx.
                    return vmlce<myhzq>.dsfjo;
            }
        }

        private static vmlce<myhzq> GetMlDsaName(string alg)
        {
            ymitm alg2;
            // Only the exact names mldsa44, mldsa65 and mldsa87 are accepted. Other names that
            // pass the "mldsa" prefix test in uzhfh fall to the default case.
            switch (alg)
            {
                case "mldsa44":
                    alg2 = ymitm.ddfxj;
                    break;

                case "mldsa65":
                    alg2 = ymitm.ibtoc;
                    break;

                case "mldsa87":
                    alg2 = ymitm.kpixb;
                    break;

                default:
                    return vmlce<myhzq>.dsfjo;
            }

            // ML-DSA names share ulpqf.jlgfg with RSA, DSA and ML-KEM; the ymitm is the per-level
            // value chosen above.
            return new myhzq(alg, ulpqf.jlgfg, alg2, AsymmetricKeyAlgorithmId.MLDsa);
        }

        private static vmlce<myhzq> GetEcdhName(string alg)
        {
            // https://tools.ietf.org/html/rfc5656#section-10.1
            switch (alg)
            {
                case "ecdh-sha2-nistp256":
                    // NIST ECDH names use ulpqf.ovbrl, the same value CreateDh uses; the other
                    // curves use ulpqf.fkxks.
                    return new myhzq(alg, ulpqf.ovbrl, ymitm.gvlhy, AsymmetricKeyAlgorithmId.ECDH);

                case "ecdh-sha2-nistp384":
                    return new myhzq(alg, ulpqf.ovbrl, ymitm.hziod, AsymmetricKeyAlgorithmId.ECDH);

                case "ecdh-sha2-nistp521":
                    return new myhzq(alg, ulpqf.ovbrl, ymitm.clmfq, AsymmetricKeyAlgorithmId.ECDH);

                case "ecdh-sha2-brainpoolp256r1":
                    return new myhzq(alg, ulpqf.fkxks, ymitm.nwgiy, AsymmetricKeyAlgorithmId.ECDH);

                case "ecdh-sha2-brainpoolp384r1":
                    return new myhzq(alg, ulpqf.fkxks, ymitm.mloqi, AsymmetricKeyAlgorithmId.ECDH);

                case "ecdh-sha2-brainpoolp512r1":
                    return new myhzq(alg, ulpqf.fkxks, ymitm.chkck, AsymmetricKeyAlgorithmId.ECDH);

                case "ecdh-sha2-curve25519":
                    return new myhzq(alg, ulpqf.fkxks, ymitm.cdsuj, AsymmetricKeyAlgorithmId.ECDH);

                // secp256k1 comes after curve25519 here, unlike in GetEcdsaName. Case order in a
                // switch has no effect.
                case "ecdh-sha2-secp256k1":
                    return new myhzq(alg, ulpqf.fkxks, ymitm.cysfe, AsymmetricKeyAlgorithmId.ECDH);

                default:
                    return vmlce<myhzq>.dsfjo;
            }
        }

        private static vmlce<myhzq> GetMlKemName(string mlkemAlgorithm)
        {
            ymitm alg;
            // Exact match only. For example, "mlkem768" maps to ymitm.ecoez, while "mlkem768x"
            // passes the prefix test in uzhfh but falls to the default.
            switch (mlkemAlgorithm)
            {
                case "mlkem512":
                    alg = ymitm.gdpcl;
                    break;

                case "mlkem768":
                    alg = ymitm.ecoez;
                    break;

                case "mlkem1024":
                    alg = ymitm.wdtpi;
                    break;

                default:
                    return vmlce<myhzq>.dsfjo;
            }

            // The ML-KEM myhzq uses ulpqf.jlgfg with the per-level ymitm chosen above.
            return new myhzq(mlkemAlgorithm, ulpqf.jlgfg, alg, AsymmetricKeyAlgorithmId.MLKem);
        }

        private static bool AreNonNistCurvesSupported()
        {
            // FIPS-only mode turns non-NIST curves off outright; otherwise eewab.hrsvy decides.
            // This runs on each uncached, non-dummy lookup of such a curve.
            return !CryptoHelper.UseFipsAlgorithmsOnly && eewab.hrsvy();
        }

        private static bool IsCurve25519Supported()
        {
            // Same FIPS rule, with eewab.jwlut deciding for curve25519.
            return !CryptoHelper.UseFipsAlgorithmsOnly && eewab.jwlut();
        }

        private czybq CreateBCryptAlgorithmName()
        {
            // Called through the lkytm when rwprw is read. It builds the czybq from zinak, which
            // is qojha.yijtz.
            return new czybq(zinak);
        }
    }
}
