/*
 * Supplies Diffie-Hellman domain parameters and validates public keys: fixed groups are looked up
 * by Oakley number, modulus size or group id, and new parameters are generated when needed.
 * CreateAlgorithm picks a provider in order: an explicitly requested one, a native one, the CSP
 * provider, then a managed fallback. The choice is gated by the CryptoHelper.gzviq flag, which the
 * code treats as FIPS mode and which also restricts modulus size and groups. Whether the CSP
 * provider works is probed once and cached in a static field guarded by syncRoot.
 */
using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace idwzl
{
    internal static class DiffieHellmanHelper
    {
        public const int ModulusSize1536 = 1536;
        public const int ModulusSize2048 = 2048;
        public const int ModulusSize3072 = 3072;
        public const int ModulusSize4096 = 4096;
        public const int ModulusSize6144 = 6144;
        public const int ModulusSize8192 = 8192;

        /// <summary>
        /// Tri-state cache of whether the CSP provider can be used: null means not yet known.
        /// CreateAlgorithm reads and writes it only under syncRoot.
        /// </summary>
        static bool? cspProviderUsable = null;

        /// <summary>
        /// Group 2 is assembled from the separate prime and generator getters; every other group
        /// number is passed to DiffieHellman.GetOakleyGroupParameters.
        /// </summary>
        public static DiffieHellmanParameters GetOakleyGroup(int group) {
            if (group == 2) {
                return new DiffieHellmanParameters() {P = DiffieHellman.GetOakleyGroup2(), G = DiffieHellman.GetOakleyGenerator()};
            }
            return DiffieHellman.GetOakleyGroupParameters(group);
        }

        /// <summary>
        /// Every listed size gets its own prime but the same generator, yprig.ydbho. Unknown sizes
        /// return false with parameters left at default. 1536 is refused while CryptoHelper.gzviq
        /// is set.
        /// </summary>
        public static bool TryGetGroupByModulusSize(int modulusSize, out DiffieHellmanParameters parameters) {
            parameters = default(DiffieHellmanParameters);
            switch (modulusSize) {
                case ModulusSize1536:
                    if (CryptoHelper.gzviq) {
                        return false;
                    }
                    parameters.P = yprig.lkpiz;
                    break;
                case ModulusSize2048:
                    parameters.P = yprig.vayrg;
                    break;
                case ModulusSize3072:
                    parameters.P = yprig.azoov;
                    break;
                case ModulusSize4096:
                    parameters.P = yprig.fioej;
                    break;
                case ModulusSize6144:
                    parameters.P = yprig.kirkz;
                    break;
                case ModulusSize8192:
                    parameters.P = yprig.abujk;
                    break;
                default:
                    return false;
            }
            parameters.G = yprig.ydbho;
            return true;
        }

        /// <summary>
        /// The five ids map to the same primes as sizes 2048 to 8192, so no id yields the 1536-bit
        /// prime.
        /// </summary>
        public static bool TryGetGroupById(zeutj groupId, out DiffieHellmanParameters parameters) {
            parameters = default(DiffieHellmanParameters);
            switch (groupId) {
                case zeutj.wdcfm:
                    parameters.P = yprig.vayrg;
                    break;
                case zeutj.wnhnl:
                    parameters.P = yprig.azoov;
                    break;
                case zeutj.awsib:
                    parameters.P = yprig.fioej;
                    break;
                case zeutj.lyapg:
                    parameters.P = yprig.kirkz;
                    break;
                case zeutj.yhvas:
                    parameters.P = yprig.abujk;
                    break;
                default:
                    return false;
            }
            parameters.G = yprig.ydbho;
            return true;
        }

        public static void ValidatePublicKey(byte[] publicKey, byte[] prime) {
            sibwk publicValue = sibwk.ognia(publicKey);
            sibwk primeValue = sibwk.ognia(prime);
            ValidatePublicKey(publicValue, primeValue);
        }

        /// <summary>
        /// Throws unless the value lies strictly between sibwk.ifotn and the prime minus
        /// sibwk.ifotn.
        /// </summary>
        public static void ValidatePublicKey(sibwk publicValue, sibwk primeValue) {
            sibwk upperLimit = primeValue - sibwk.ifotn;
            if (publicValue <= sibwk.ifotn || publicValue >= upperLimit) {
                throw new CryptographicException("Public key is invalid.");
            }
        }

        /// <summary>
        /// The byte length must equal the prime's array length. For example, with a 256-byte prime,
        /// a 255-byte key returns false even if its value is in range (1, p−1).
        /// </summary>
        public static bool IsValidPublicKey(DiffieHellmanParameters parameters, supgy<byte> publicKey) {
            byte[] prime = parameters.P;
            sibwk primeValue = sibwk.ognia(prime);
            sibwk publicValue = sibwk.ognia(publicKey.xysmw());
            bool lengthMatches = publicKey.ncwsp == prime.Length;
            bool inRange = publicValue > (sibwk)1 && publicValue < primeValue - (sibwk)1;
            if (lengthMatches) {
                return inRange;
            }
            return false;
        }

        /// <summary>
        /// The generator must match yprig.ydbho first. After that, the prime must equal one of the
        /// ten listed values; anything else is false.
        /// </summary>
        public static bool IsApprovedGroup(byte[] prime, byte[] generator) {
            if (!qhuzd.rhqlc(generator, yprig.ydbho)) {
                return false;
            }
            if (qhuzd.rhqlc(prime, yprig.vayrg)) {
                return true;
            }
            if (qhuzd.rhqlc(prime, yprig.azoov)) {
                return true;
            }
            if (qhuzd.rhqlc(prime, yprig.fioej)) {
                return true;
            }
            if (qhuzd.rhqlc(prime, yprig.kirkz)) {
                return true;
            }
            if (qhuzd.rhqlc(prime, yprig.abujk)) {
                return true;
            }
            if (qhuzd.rhqlc(prime, yprig.wtmqt)) {
                return true;
            }
            if (qhuzd.rhqlc(prime, yprig.zjzrf)) {
                return true;
            }
            if (qhuzd.rhqlc(prime, yprig.nppbk)) {
                return true;
            }
            if (qhuzd.rhqlc(prime, yprig.fqhei)) {
                return true;
            }
            if (qhuzd.rhqlc(prime, yprig.ogfqx)) {
                return true;
            }
            return false;
        }

        internal static int GetMinimumKeySize() {
            // 32 * 16 = 512 bits.
            return 32 * 16;
        }

        internal static int GetMaximumCspKeySize() {
            return neanv.jqsvt();
        }

        /// <summary>
        /// Tries the native path first, only for sizes below 2048 and only when both svbxn.rzhuw
        /// and zsirl.gbltt() hold. Otherwise it uses the CSP provider when fxvpq accepts the size,
        /// else the algorithm from ubbxv.pbvfr() sized with qtlkq.
        /// </summary>
        internal static DiffieHellmanParameters GenerateParameters(int keySize) {
            if (svbxn.rzhuw) {
                if (zsirl.gbltt() && keySize < ModulusSize2048) {
                    using (cdmog nativeAlgorithm = nxvmd.udmiy(keySize)) {
                        if (nativeAlgorithm != null) {
                            DiffieHellmanParameters nativeParameters = nativeAlgorithm.dfdia(false);
                            // Y is cleared so that only domain parameters leave this method.
                            nativeParameters.Y = null;
                            return nativeParameters;
                        }
                    }
                }
            }
            DiffieHellman algorithm = null;
            try {
                if (DiffieHellmanCryptoServiceProvider.fxvpq(keySize)) {
                    algorithm = new DiffieHellmanCryptoServiceProvider(keySize);
                }
                if (algorithm == null) {
                    algorithm = ubbxv.pbvfr();
                    if (algorithm == null) {
                        throw new CryptographicException("Diffie-Hellman key generation is not supported on this platform.");
                    }
                    algorithm.qtlkq(keySize);
                }
                DiffieHellmanParameters parameters = algorithm.ExportParameters(false);
                parameters.Y = null;
                // Rejects a provider that returned a different modulus. For example, a 2048
                // request yielding a 128-byte P gives 1024 and throws.
                if (keySize != qhuzd.smdrx(parameters.P) * 8) {
                    throw new CryptographicException("Diffie-Hellman CSP is unable to generate a " + keySize + "-bit modulus.");
                }
                return parameters;
            } finally {
                if (algorithm != null) {
                    algorithm.Clear();
                }
            }
        }

        /// <summary>
        /// Requires P and G. An explicit provider (kekfz managed, dwnic CSP, acvcw native) is used
        /// directly and skips the FIPS-mode checks. Otherwise it tries native, then CSP, then
        /// managed, in that order.
        /// </summary>
        internal static ilooo CreateAlgorithm(DiffieHellmanParameters parameters, mkfjv provider) {
            DiffieHellman algorithm = null;
            if (parameters.P == null) {
                throw new CryptographicException("Missing prime modulus.");
            }
            if (parameters.G == null) {
                throw new CryptographicException("Missing generator.");
            }
            byte[] generator = qhuzd.rjzkj(parameters.G);
            byte[] prime = qhuzd.rjzkj(parameters.P);
            // The size comes from the byte length; a 256-byte prime gives 2048 bits.
            int keySize = prime.Length * 8;
            if (provider == mkfjv.kekfz) {
                algorithm = new DiffieHellmanManaged();
                algorithm.ImportParameters(parameters);
                return algorithm;
            }
            if (provider == mkfjv.dwnic) {
                algorithm = new DiffieHellmanCryptoServiceProvider();
                algorithm.ImportParameters(parameters);
                return algorithm;
            }
            if (provider == mkfjv.acvcw) {
                // Passing true makes native failures throw instead of returning null.
                return CreateNativeAlgorithm(keySize, parameters, true);
            }
            bool fipsMode = CryptoHelper.gzviq;
            if (fipsMode) {
                // In FIPS mode, sizes below 2048 and groups outside IsApprovedGroup are rejected
                // before any provider is tried.
                if (keySize < ModulusSize2048) {
                    throw new CryptographicException("Diffie-Hellman key exchange using " + keySize + "-bit modulus is not allowed in FIPS-compliant mode.");
                }
                if (IsApprovedGroup(prime, generator) == false) {
                    throw new CryptographicException("Diffie-Hellman key exchange using non-approved group is not allowed in FIPS-compliant mode.");
                }
            }
            ilooo nativeAlgorithm;
            if (svbxn.rzhuw && zsirl.gbltt()) {
                // In FIPS mode, a native failure throws inside CreateNativeAlgorithm; otherwise
                // null falls through to the CSP and managed paths.
                nativeAlgorithm = CreateNativeAlgorithm(keySize, parameters, fipsMode);
                if (nativeAlgorithm != null) {
                    return nativeAlgorithm;
                }
            }
            // Only the native provider is accepted in FIPS mode, so reaching here throws.
            if (fipsMode) {
                throw new CryptographicException("FIPS-compliant Diffie-Hellman provider is not available.");
            }
            // When no X is given, one is filled in from DiffieHellman.dmlru(keySize), except when
            // only the CSP path applies (fsdgc set and rzhuw clear).
            if (parameters.X == null) {
                if (svbxn.rzhuw || !svbxn.fsdgc) {
                    parameters = new DiffieHellmanParameters() {P = parameters.P, G = parameters.G, X = DiffieHellman.dmlru(keySize)};
                }
            }
            if (svbxn.fsdgc) {
                bool? cspUsable;
                lock (syncRoot) {
                    cspUsable = cspProviderUsable;
                    // The first caller for which neanv.jqgwl() fails records false, so later calls
                    // skip the CSP path.
                    if (!cspUsable.HasValue && !neanv.jqgwl()) {
                        cspProviderUsable = cspUsable = false;
                    }
                }
                if (!cspUsable.HasValue || cspUsable.GetValueOrDefault() == true) {
                    int generatorLength = qhuzd.smdrx(parameters.G);
                    bool unsupported = false;
                    int maximumKeySize = neanv.jqsvt();
                    // A maximum of 0 counts as no CSP support.
                    if (maximumKeySize == 0) {
                        unsupported = true;
                    }
                    if (keySize > maximumKeySize) {
                        unsupported = true;
                    }
                    else if (keySize % 64 != 0) {
                        unsupported = true;
                    }
                    else if ((prime[0] & 0x80) == 0) {
                        unsupported = true;
                    }
                    else if (generatorLength > prime.Length) {
                        unsupported = true;
                    }
                    if (!unsupported) {
                        bool created = false;
                        try {
                            algorithm = new DiffieHellmanCryptoServiceProvider();
                            algorithm.ImportParameters(parameters);
                            cspUsable = true;
                            created = true;
                        }
                        catch (CryptographicException) {
                            cspUsable = true;
                        }
                        catch (System.Security.SecurityException) {
                            cspUsable = false;
                        }
                        if (cspUsable.HasValue) {
                            lock (syncRoot) {
                                cspProviderUsable = cspUsable;
                            }
                        }
                        if (created) {
                            return algorithm;
                        }
                    }
                }
            }
            // Last resort: ubbxv.pbvfr() if it returns one, else DiffieHellmanManaged, up to its
            // maximum size. Larger keys throw.
            int maximumManagedKeySize = DiffieHellmanManaged.jtrre();
            if (keySize <= maximumManagedKeySize) {
                algorithm = ubbxv.pbvfr() ?? new DiffieHellmanManaged();
                algorithm.ImportParameters(parameters);
                return algorithm;
            }
            throw new CryptographicException("Diffie-Hellman key is too long (" + keySize + " bits).");
        }

        /// <summary>
        /// Returns null on failure when required is false. When required is true, it throws with a
        /// message telling a missing provider apart from unsupported size or parameters.
        /// </summary>
        private static ilooo CreateNativeAlgorithm(int keySize, DiffieHellmanParameters parameters, bool required) {
            cdmog algorithm = nxvmd.udmiy(keySize);
            if (algorithm == null) {
                if (required) {
                    if (nxvmd.hsato() == false) {
                        throw new CryptographicException("Windows CNG Diffie-Hellman provider for is not available.");
                    }
                    throw new CryptographicException("Windows CNG Diffie-Hellman provider does not support the specified modulus size.");
                }
                return null;
            }
            try {
                algorithm.opcue(parameters);
            }
            catch (CryptographicException error) {
                if (required == false) {
                    return null;
                }
                throw new CryptographicException("Windows CNG Diffie-Hellman provider does not support the specified parameters.", error);
            }
            return algorithm;
        }

        /// <summary>
        /// Dispatches on the runtime type. The native type is checked before DiffieHellman; any
        /// other ilooo throws.
        /// </summary>
        internal static DiffieHellmanParameters ExportParameters(ilooo algorithm, bool includePrivateParameters) {
            cdmog nativeAlgorithm = algorithm as cdmog;
            if (nativeAlgorithm != null) {
                return nativeAlgorithm.dfdia(includePrivateParameters);
            }
            DiffieHellman managedAlgorithm = algorithm as DiffieHellman;
            if (managedAlgorithm != null) {
                return managedAlgorithm.ExportParameters(includePrivateParameters);
            }
            throw new CryptographicException("Not a Diffie-Hellman algorithm.");
        }

        /// <summary>
        /// Guards every read and write of cspProviderUsable.
        /// </summary>
        private static readonly Object syncRoot = new Object();
    }
}
