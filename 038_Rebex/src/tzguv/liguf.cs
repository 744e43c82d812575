/*
 * Supplies Diffie-Hellman group parameters, checks them and chooses the implementation that will
 * perform a key exchange. zsqiu and ixqvt look up well-known groups in the sgdzq prime tables, by
 * bit size or by smvhl value, and pair every prime with the generator sgdzq.ssqch. tkjlc checks a
 * prime and generator pair against those tables. ftxsg generates fresh parameters, eczxw turns
 * parameters into an sqmbq by trying CNG, then the CryptoAPI class dfipj, then a managed
 * implementation, and nugno exports parameters back from whichever type was chosen. The FIPS-mode
 * flag tmqlb.lcrtd gates many branches, and the static cryptoApiSupported, guarded by syncRoot,
 * carries the CryptoAPI verdict across calls.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace tzguv
{
    /// <summary>
    /// The int constants are bit sizes that serve both as the group IDs accepted by zsqiu and as
    /// the values returned by gxtwj and pfhjb.
    /// </summary>
    internal static class liguf
    {

        /// <summary>
        /// 1536-bit MODP group.
        /// </summary>
        public const int cuwrb = 1536;

        /// <summary>
        /// 2048-bit MODP group.
        /// </summary>
        public const int zbkot = 2048;

        /// <summary>
        /// 3072-bit MODP group.
        /// </summary>
        public const int ldgeo = 3072;

        /// <summary>
        /// 4096-bit MODP group.
        /// </summary>
        public const int gdoxf = 4096;

        /// <summary>
        /// 6144-bit MODP group.
        /// </summary>
        public const int ksbqv = 6144;

        /// <summary>
        /// 8192-bit MODP group.
        /// </summary>
        public const int wmilc = 8192;

        /// <summary>
        /// Performs a quick-check of whether any part of FIPS-validated cryptographic computations may be compromised in case the FIPS mode is enabled.
        /// </summary>
        /// <returns><see langword="true"/> if the current environment seems to be suitable for FIPS operation mode; <see langword="false"/> otherwise.</returns>
        public static bool cfnhb()
        {
            // Outside FIPS mode no further check is made and the result is true; in FIPS mode the
            // result is exactly that of lqrap.rqztt().
            bool fipsMode = tmqlb.lcrtd;
            if (fipsMode)
            {
                bool fipsProviderUsable = lqrap.rqztt();
                if (!fipsProviderUsable)
                {
                    return false;
                }
            }
            // otherwise OK
            return true;
        }

        public static dwxuu pocrn(int groupId)
        {
            // ID 2 is handled on its own: its prime and generator come from qimsf.kqrjg and
            // qimsf.ttnzs, while every other ID goes to qimsf.skuxa, and the ID is not validated
            // here.
            bool useDefaultGroup = groupId == 2;
            dwxuu result;
            if (useDefaultGroup)
            {
                result = new dwxuu
                {
                    thpdo = qimsf.kqrjg(),
                    aimcx = qimsf.ttnzs()
                };
            }
            else
            {
                result = qimsf.skuxa(groupId);
            }
            return result;
        }

        /// <summary>
        /// Creates DH parameters set for the specified group ID.
        /// </summary>
        /// <param name="groupId">Well-known group ID.</param>
        /// <param name="parameters">DH key parameters. The safe prime (modulus) is returned in <see cref="dwxuu.thpdo"/>,
        /// generator is returned in <see cref="dwxuu.aimcx"/>.</param>
        /// <returns><see langword="true"/> if the well-known group with the requested ID is available and 
        /// the requested parameters are assigned to <paramref name="parameters" />.</returns>
        public static bool zsqiu(int groupId, out dwxuu parameters)
        {
            // Assigning default first means every false return leaves the out value empty rather
            // than half filled.
            parameters = default(dwxuu);
            switch (groupId)
            {
                // The 1536-bit group is refused in FIPS mode, so the call returns false as if the
                // size were unknown; no other case looks at the mode.
                case liguf.cuwrb:
                    {
                        bool fipsMode = tmqlb.lcrtd;
                        if (fipsMode)
                        {
                            return false;
                        }
                        parameters.thpdo = sgdzq.zwiib;
                        break;
                    }
                case liguf.zbkot:
                    parameters.thpdo = sgdzq.igkbr;
                    break;
                case liguf.ldgeo:
                    parameters.thpdo = sgdzq.qmnpp;
                    break;
                case liguf.gdoxf:
                    parameters.thpdo = sgdzq.qnxmj;
                    break;
                case liguf.ksbqv:
                    parameters.thpdo = sgdzq.qltpl;
                    break;
                case liguf.wmilc:
                    parameters.thpdo = sgdzq.bqvky;
                    break;
                // Any other ID, such as 1024 or 0, returns false with parameters still at their
                // default.
                default:
                    return false;
            }
            // All six groups share one generator, so it is set once after the switch instead of in
            // each case.
            parameters.aimcx = sgdzq.ssqch;
            return true;
        }

        /// <summary>
        /// Creates DH parameters set for the specified well-known group.
        /// </summary>
        /// <param name="groupId">Well-known group name.</param>
        /// <param name="parameters">DH key parameters. The safe prime (modulus) is returned in <see cref="dwxuu.thpdo"/>,
        /// generator is returned in <see cref="dwxuu.aimcx"/>.</param>
        /// <returns><see langword="true"/> if the well-known group with the requested name is available and 
        /// the requested parameters are assigned to <paramref name="parameters" />.</returns>
        public static bool ixqvt(smvhl groupId, out dwxuu parameters)
        {
            // Unlike zsqiu, this lookup by smvhl value has no 1536-bit case and never consults
            // FIPS mode; an unlisted value returns false.
            parameters = default(dwxuu);
            switch (groupId)
            {
                case smvhl.gplgo:
                    parameters.thpdo = sgdzq.igkbr;
                    break;
                case smvhl.eauyk:
                    parameters.thpdo = sgdzq.qmnpp;
                    break;
                case smvhl.ecvxw:
                    parameters.thpdo = sgdzq.qnxmj;
                    break;
                case smvhl.ljnhg:
                    parameters.thpdo = sgdzq.qltpl;
                    break;
                case smvhl.gkkup:
                    parameters.thpdo = sgdzq.bqvky;
                    break;
                default:
                    return false;
            }
            parameters.aimcx = sgdzq.ssqch;
            return true;
        }

        public static void hnvqi(byte[] publicKey, byte[] modulus)
        {
            // Both arrays are converted with cokel.wchxm and passed to wpjwa, which does the range
            // check and throws on failure.
            cokel publicKeyValue = cokel.wchxm(publicKey);
            cokel modulusValue = cokel.wchxm(modulus);
            liguf.wpjwa(publicKeyValue, modulusValue);
        }

        public static void wpjwa(cokel publicKey, cokel modulus)
        {
            // The key must lie strictly between cokel.lcogg and the modulus minus cokel.lcogg;
            // equality at either end also throws.
            cokel upperBound = modulus - cokel.lcogg;
            bool invalid = publicKey <= cokel.lcogg || publicKey >= upperBound;
            if (invalid)
            {
                throw new CryptographicException("Public key is invalid.");
            }
        }

        /// <summary>
        /// Determines whether the public DH key is valid for the specified parameters.
        /// </summary>
        /// <param name="parameters">DH key parameters.</param>
        /// <param name="publicKey">Alleged public DH key.</param>
        /// <returns><see langword="true" /> if the key is valid; otherwise, <see langword="false"/>.</returns>
        public static bool lqrib(dwxuu parameters, fccyb<byte> publicKey)
        {
            byte[] thpdo = parameters.thpdo;
            cokel left = cokel.wchxm(thpdo);
            cokel right = cokel.wchxm(publicKey.lztkq());
            // The key's byte count must equal the prime's byte length exactly, so a 255-byte key
            // checked against a 256-byte prime is rejected before its value is examined.
            bool lengthMismatch = publicKey.snsel != thpdo.Length;
            bool result;
            if (lengthMismatch)
            {
                result = false;
            }
            else
            {
                // Both ends are excluded: for a prime of 23 only values 2 through 21 pass, and 1
                // and 22 fail.
                bool outOfRange = right <= (cokel)1 || right >= left - (cokel)1;
                result = !outOfRange;
            }
            return result;
        }

        /// <summary>
        /// Returns true only when the generator equals sgdzq.ssqch and the prime equals one of ten
        /// sgdzq tables. The generator is compared first, so a wrong generator fails without any
        /// prime comparison. sgdzq.zwiib, the prime zsqiu returns for 1536 bits, is not among the
        /// ten.
        /// </summary>
        public static bool tkjlc(byte[] prime, byte[] generator)
        {
            bool result;
            if (!ijatk.ufkix(generator, sgdzq.ssqch))
            {
                result = false;
            }
            else
            {
                if (ijatk.ufkix(prime, sgdzq.igkbr))
                {
                    result = true;
                }
                else
                {
                    if (ijatk.ufkix(prime, sgdzq.qmnpp))
                    {
                        result = true;
                    }
                    else
                    {
                        if (ijatk.ufkix(prime, sgdzq.qnxmj))
                        {
                            result = true;
                        }
                        else
                        {
                            if (ijatk.ufkix(prime, sgdzq.qltpl))
                            {
                                result = true;
                            }
                            else
                            {
                                if (ijatk.ufkix(prime, sgdzq.bqvky))
                                {
                                    result = true;
                                }
                                else
                                {
                                    if (ijatk.ufkix(prime, sgdzq.yswwo))
                                    {
                                        result = true;
                                    }
                                    else
                                    {
                                        if (ijatk.ufkix(prime, sgdzq.ztkxk))
                                        {
                                            result = true;
                                        }
                                        else
                                        {
                                            if (ijatk.ufkix(prime, sgdzq.zwadq))
                                            {
                                                result = true;
                                            }
                                            else
                                            {
                                                if (ijatk.ufkix(prime, sgdzq.ssoyu))
                                                {
                                                    result = true;
                                                }
                                                else
                                                { 
                                                    // The last table comparison decides the result
                                                    // directly, so a prime matching none of the tables
                                                    // yields false.
                                                    result = ijatk.ufkix(prime, sgdzq.uwjjd);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        internal static int gxtwj()
        {
            // Returns the 2048 constant in FIPS mode and 512 otherwise.
            bool fipsMode = tmqlb.lcrtd;
            int result;
            if (fipsMode)
            {
                result = liguf.zbkot;
            }
            else
            {
                result = 512;
            }
            return result;
        }

        internal static int pfhjb()
        {
            // FIPS mode gives 4096. Outside it, 4096 is also returned when ucicw.ppgho is false
            // and ucicw.iqzfg is true, and 8192 in every other case.
            bool fipsMode = tmqlb.lcrtd;
            int result;
            if (fipsMode)
            {
                result = liguf.gdoxf;
            }
            else
            {
                bool limited = !ucicw.ppgho && ucicw.iqzfg;
                if (limited)
                {
                    result = liguf.gdoxf;
                }
                else
                {
                    result = liguf.wmilc;
                }
            }
            return result;
        }

        internal static dwxuu ftxsg(int keySize)
        {
            // Generation is refused in FIPS mode before any provider is touched.
            bool fipsMode = tmqlb.lcrtd;
            if (fipsMode)
            {
                throw new CryptographicException("Diffie-Hellman key generation is not allowed in FIPS-compliant mode.");
            }
            // CNG via srvkb.gcmly is tried only for sizes below 2048 and only when ucicw.ppgho and
            // lqrap.rqztt() both hold. A null provider falls through to the generators below, and
            // the using block disposes the provider once its parameters are exported.
            if (ucicw.ppgho && lqrap.rqztt() && keySize < liguf.zbkot)
            {
                using (zesow provider = srvkb.gcmly(keySize))
                {
                    if (provider != null)
                    {
                        dwxuu result = provider.inmfv(false);
                        // oseql is cleared before the parameters are returned, as is also done on
                        // the path below.
                        result.oseql = null;
                        return result;
                    }
                }
            }

            qimsf algorithm = null;

            dwxuu result2;
            try
            {
                // dfipj is used when dfipj.pzerb accepts the size. Otherwise eqjnu.uoeqh supplies
                // an implementation sized through uqhgt, and a null from it means no generator is
                // available, so the call throws.
                bool supported = dfipj.pzerb(keySize);
                if (supported)
                {
                    algorithm = new dfipj(keySize);
                }
                if (algorithm == null)
                {
                    algorithm = eqjnu.uoeqh();
                    if (algorithm == null)
                    {
                        throw new CryptographicException("Diffie-Hellman key generation is not supported on this platform.");
                    }
                    algorithm.uqhgt(keySize);
                }
                result2 = algorithm.ExportParameters(false);
                result2.oseql = null;
                // The exported prime must have exactly keySize bits by byte count: a 1024-bit
                // request needs 128 bytes from ijatk.bikuq, and any other length throws rather
                // than returning a group of a different size.
                bool sizeMismatch = keySize != ijatk.bikuq(result2.thpdo) * 8;
                if (sizeMismatch)
                {
                    throw new CryptographicException("Diffie-Hellman CSP is unable to generate a " + keySize.ToString() + "-bit modulus.");
                }
            }
            finally
            {
                // The algorithm is disposed whether the export succeeded or threw; the null check
                // covers a failure before one was created.
                algorithm?.Dispose();
            }

            return result2;
        }

        /// <summary>
        /// Turns parameters into a key-exchange object for the requested provider kind; any kind
        /// other than Managed, CryptoApi or BCrypt is chosen automatically from CNG, then dfipj,
        /// then the managed path, in that order.
        /// </summary>
        internal static sqmbq eczxw(dwxuu parameters, AsymmetricAlgorithmProviderKind providerKind)
        {
            qimsf algorithm = null;
            // Prime and generator are required for every provider kind, the explicit ones
            // included, before any selection happens.
            if (parameters.thpdo == null)
            {
                throw new CryptographicException("Missing prime modulus.");
            }
            if (parameters.aimcx == null)
            {
                throw new CryptographicException("Missing generator.");
            }
            // The uwobd forms of generator and prime are what the FIPS group check and the
            // CryptoAPI suitability tests inspect; keySize is the prime's byte length times eight.
            byte[] generator = ijatk.uwobd(parameters.aimcx);
            byte[] prime = ijatk.uwobd(parameters.thpdo);
            int keySize = prime.Length * 8;
            sqmbq result;
            // The three explicit kinds skip all FIPS, size and availability checks. Managed and
            // CryptoApi import straight into isywh and dfipj, and BCrypt calls wubhr with required
            // set, so a missing or unwilling CNG provider throws instead of falling back.
            if (providerKind == AsymmetricAlgorithmProviderKind.Managed)
            {
                algorithm = new isywh();
                algorithm.ImportParameters(parameters);
                result = algorithm;
            }
            else
            {
                if (providerKind == AsymmetricAlgorithmProviderKind.CryptoApi)
                {
                    algorithm = new dfipj();
                    algorithm.ImportParameters(parameters);
                    result = algorithm;
                }
                else
                {
                    if (providerKind == AsymmetricAlgorithmProviderKind.BCrypt)
                    {
                        result = wubhr(keySize, parameters, true);
                    }
                    else
                    {
                        // In FIPS mode a modulus below 2048 bits, or a group tkjlc does not
                        // recognize, is rejected before any provider is tried.
                        bool fipsMode = tmqlb.lcrtd;
                        if (fipsMode)
                        {
                            if (keySize < liguf.zbkot)
                            {
                                throw new CryptographicException("Diffie-Hellman key exchange using " + keySize.ToString() + "-bit modulus is not allowed in FIPS-compliant mode.");
                            }
                            if (!liguf.tkjlc(prime, generator))
                            {
                                throw new CryptographicException("Diffie-Hellman key exchange using non-approved group is not allowed in FIPS-compliant mode.");
                            }
                        }

                        // In FIPS mode wubhr is told CNG is required, so it returns a provider or
                        // throws; outside FIPS a null result just moves on to the next path.
                        if (ucicw.ppgho && lqrap.rqztt())
                        {
                            sqmbq provider = wubhr(keySize, parameters, fipsMode);
                            if (provider != null)
                            {
                                return provider;
                            }
                        }

                        // Reaching this point in FIPS mode means the CNG condition was false, and
                        // FIPS mode never continues to the CryptoAPI or managed paths.
                        if (fipsMode)
                        {
                            throw new CryptographicException("FIPS-compliant Diffie-Hellman provider is not available.");
                        }

                        // When maqrw is absent and either ucicw.ppgho is true or ucicw.iqzfg is
                        // false, the value from qimsf.ddpwe(keySize) goes into a new dwxuu that
                        // keeps the caller's prime and generator; the caller's copy is not
                        // changed.
                        if (parameters.maqrw == null)
                        {
                            if (ucicw.ppgho || !ucicw.iqzfg)
                            {
                                byte[] generatedValue = qimsf.ddpwe(keySize);
                                parameters = new dwxuu
                                {
                                    thpdo = parameters.thpdo,
                                    aimcx = parameters.aimcx,
                                    maqrw = generatedValue
                                };
                            }
                        }

                        if (ucicw.iqzfg)
                        {
                            bool? cryptoApiUsable;
                            int maxKeySize;
                            // The cached verdict is read under syncRoot. When none exists yet and
                            // pyzqp.epzgw() returns false, false is cached so later calls skip the
                            // CryptoAPI attempt without asking again.
                            lock (liguf.syncRoot)
                            {
                                cryptoApiUsable = liguf.cryptoApiSupported;
                                if (!cryptoApiUsable.HasValue && !pyzqp.epzgw())
                                {
                                    cryptoApiUsable = new bool?(false);
                                    liguf.cryptoApiSupported = cryptoApiUsable;
                                }
                            }
                            maxKeySize = 0;
                            // Both null and true allow the attempt; only a cached false sends
                            // control straight to the managed path.
                            if (cryptoApiUsable != false)
                            {
                                int generatorLength = ijatk.bikuq(parameters.aimcx);
                                bool unsuitable = false;
                                maxKeySize = pyzqp.bjdzr();
                                // dfipj is attempted only if pyzqp.bjdzr() gives a nonzero limit
                                // of at least keySize, keySize is a multiple of 64, the prime's
                                // first byte has its top bit set and the generator is no longer
                                // than the prime. A 1536-bit size passes the multiple test while
                                // 1544 fails it. Any failure falls through to the managed path
                                // without touching the cache.
                                if (maxKeySize == 0)
                                {
                                    unsuitable = true;
                                }
                                if (keySize > maxKeySize)
                                {
                                    unsuitable = true;
                                }
                                else
                                {
                                    if (keySize % 64 != 0)
                                    {
                                        unsuitable = true;
                                    }
                                    else
                                    {
                                        // Because keySize is counted from whole bytes, a first
                                        // byte below 0x80, such as 0x7F on a 128-byte prime, means
                                        // the prime has fewer bits than keySize claims.
                                        if ((prime[0] & 128) == 0)
                                        {
                                            unsuitable = true;
                                        }
                                        else
                                        {
                                            if (generatorLength > prime.Length)
                                            {
                                                unsuitable = true;
                                            }
                                        }
                                    }
                                }
                                if (!unsuitable)
                                {
                                    bool imported = false;

                                    // A CryptographicException from the import still caches true,
                                    // and this call moves on to the managed path. A
                                    // SecurityException caches false, which then skips the attempt
                                    // on every later call.
                                    try
                                    {
                                        algorithm = new dfipj();
                                        algorithm.ImportParameters(parameters);
                                        cryptoApiUsable = new bool?(true);
                                        imported = true;
                                    }
                                    catch (CryptographicException)
                                    {
                                        cryptoApiUsable = new bool?(true);
                                    }
                                    catch (System.Security.SecurityException)
                                    {
                                        cryptoApiUsable = new bool?(false);
                                    }

                                    if (cryptoApiUsable != null)
                                    {
                                        lock (liguf.syncRoot)
                                        {
                                            liguf.cryptoApiSupported = cryptoApiUsable;
                                        }
                                    }
                                    if (imported)
                                    {
                                        result = algorithm;
                                        return result;
                                    }
                                }
                            }
                        }

                        // The managed size limit from isywh.ktbnx() applies even when
                        // eqjnu.uoeqh() supplies the implementation, and it is checked only after
                        // every other path has been declined.
                        int managedMaxKeySize = isywh.ktbnx();
                        if (keySize > managedMaxKeySize)
                        {
                            throw new CryptographicException("Diffie-Hellman key is too long (" + keySize.ToString() + " bits).");
                        }

                        // eqjnu.uoeqh() is preferred and isywh is used when it returns null; the
                        // imported parameters may include the maqrw value filled in above.
                        qimsf fallback = eqjnu.uoeqh();
                        if (fallback == null)
                        {
                            fallback = new isywh();
                        }
                        fallback.ImportParameters(parameters);
                        result = fallback;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the CNG provider with parameters loaded, or null when it is unavailable or
        /// rejects them and required is false. With required true both cases throw, and
        /// srvkb.gquml() decides which of the two unavailability messages is used.
        /// </summary>
        private static sqmbq wubhr(int keySize, dwxuu parameters, bool required)
        {
            zesow provider = srvkb.gcmly(keySize);
            sqmbq result;
            if (provider == null)
            {
                if (required)
                {
                    if (!srvkb.gquml())
                    {
                        throw new CryptographicException("Windows CNG Diffie-Hellman provider for is not available.");
                    }
                    throw new CryptographicException("Windows CNG Diffie-Hellman provider does not support the specified modulus size.");
                }
                else
                {
                    result = null;
                }
            }
            else
            {
                try
                {
                    provider.dkcmd(parameters);
                }
                catch (CryptographicException innerException)
                {
                    if (required)
                    {
                        throw new CryptographicException("Windows CNG Diffie-Hellman provider does not support the specified parameters.", innerException);
                    }
                    result = null;
                    return result;
                }
                result = provider;
            }
            return result;
        }

        /// <summary>
        /// Exports from any type eczxw can return: zesow through inmfv, and qimsf, isywh and dfipj
        /// included, through ExportParameters. includePrivate is passed through unchanged, and any
        /// other sqmbq throws.
        /// </summary>
        internal static dwxuu nugno(sqmbq algorithm, bool includePrivate)
        {
            zesow cngProvider = algorithm as zesow;
            dwxuu result;
            if (cngProvider != null)
            {
                result = cngProvider.inmfv(includePrivate);
            }
            else
            {
                qimsf dhAlgorithm = algorithm as qimsf;
                if (dhAlgorithm != null)
                {
                    result = dhAlgorithm.ExportParameters(includePrivate);
                }
                else
                {
                    throw new CryptographicException("Not a Diffie-Hellman algorithm.");
                }
            }
            return result;
        }

        /// <summary>
        /// Guards every read and write of cryptoApiSupported, because eczxw may run on several
        /// threads at once.
        /// </summary>
        private static readonly object syncRoot = new object();

        /// <summary>
        /// Three-state cache for eczxw: null means not yet determined and true allows an attempt.
        /// False skips the CryptoAPI path for good, because no path in this class sets it back.
        /// </summary>
        private static bool? cryptoApiSupported;
    }
}
