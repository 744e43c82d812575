/*
 * Supplies Diffie-Hellman group parameters and builds key-exchange algorithm objects from them.
 * Fixed primes from yyyji all share the generator yyyji.ntlbn and are looked up by modulus size or
 * by an mfrhw value, while GenerateParameters asks a platform implementation for a fresh modulus.
 * CreateAlgorithm turns parameters into an lqogx. It chooses between the crypto service provider
 * and a managed implementation, and remembers in a locked static cache whether the provider works.
 * The public-key checks reject values outside the open range bounded by the prime, and
 * IsApprovedGroup decides which groups may pass in FIPS mode.
 */
namespace alvodor
{
    using Rebex.Security.Cryptography;
    using System.Security;
    using System.Security.Cryptography;

    internal static class DiffieHellmanGroups
    {
        public const int Modulus1536Bits = 1536;
        public const int Modulus2048Bits = 2048;
        public const int Modulus3072Bits = 3072;
        public const int Modulus4096Bits = 0x1000;
        public const int Modulus6144Bits = 0x1800;
        public const int Modulus8192Bits = 0x2000;
        /// <summary>
        /// Tri-state cache shared by every CreateAlgorithm call: null means the provider has not
        /// been probed yet, false means it is unusable and is skipped, and true means it has
        /// worked. It is read and written only under syncRoot.
        /// </summary>
        private static bool? cspSupported = null;
        private static readonly object syncRoot = new object();

        public static DiffieHellmanParameters GetOakleyParameters(int group)
        {
            // Group 2 is built from its own prime and generator getters, and every other group
            // number is delegated to GetOakleyGroupParameters.
            if (group == 2)
            {
                return new DiffieHellmanParameters { P = DiffieHellman.GetOakleyGroup2(), G = DiffieHellman.GetOakleyGenerator() };
            }
            return DiffieHellman.GetOakleyGroupParameters(group);
        }

        public static bool TryGetGroupBySize(int keySize, out DiffieHellmanParameters parameters)
        {
            // The out value is always assigned, so it is non-null even when false is returned;
            // only P and G are filled on success.
            parameters = new DiffieHellmanParameters();
            switch (keySize)
            {
                case Modulus1536Bits:
                    // The 1536-bit group is refused while CryptoHelper.kbucb is set, the same flag
                    // that CreateAlgorithm treats as FIPS mode. For example, keySize 1536 then
                    // returns false with P unset.
                    if (CryptoHelper.kbucb)
                    {
                        return false;
                    }
                    parameters.P = yyyji.irarl;
                    break;

                case Modulus2048Bits:
                    parameters.P = yyyji.xewhf;
                    break;

                case Modulus3072Bits:
                    parameters.P = yyyji.wocsg;
                    break;

                case Modulus4096Bits:
                    parameters.P = yyyji.qszfp;
                    break;

                case Modulus6144Bits:
                    parameters.P = yyyji.lggna;
                    break;

                case Modulus8192Bits:
                    parameters.P = yyyji.wpvdg;
                    break;

                default:
                    return false;
            }
            // All sizes share one generator, so it is set once after the switch; the default
            // branch returns before reaching it.
            parameters.G = yyyji.ntlbn;
            return true;
        }

        /// <summary>
        /// Same lookup as TryGetGroupBySize but keyed by mfrhw; it has no 1536-bit entry, so there
        /// is no flag check.
        /// </summary>
        public static bool TryGetGroup(mfrhw group, out DiffieHellmanParameters parameters)
        {
            parameters = new DiffieHellmanParameters();
            switch (group)
            {
                case mfrhw.abvey:
                    parameters.P = yyyji.xewhf;
                    break;

                case mfrhw.bjovi:
                    parameters.P = yyyji.wocsg;
                    break;

                case mfrhw.tcqrj:
                    parameters.P = yyyji.qszfp;
                    break;

                case mfrhw.chmcn:
                    parameters.P = yyyji.lggna;
                    break;

                case mfrhw.khiit:
                    parameters.P = yyyji.wpvdg;
                    break;

                default:
                    return false;
            }
            parameters.G = yyyji.ntlbn;
            return true;
        }

        public static void ValidatePublicKey(byte[] publicKey, byte[] prime)
        {
            frwdm key = frwdm.wusou(publicKey);
            frwdm modulus = frwdm.wusou(prime);
            CheckPublicKey(key, modulus);
        }

        public static void CheckPublicKey(frwdm publicKey, frwdm prime)
        {
            // Valid keys lie strictly between frwdm.obfmt and prime minus frwdm.obfmt; a value at
            // either end is rejected by an exception rather than a return value.
            frwdm upperBound = prime - frwdm.obfmt;
            if ((publicKey <= frwdm.obfmt) || (publicKey >= upperBound))
            {
                throw new CryptographicException("Public key is invalid.");
            }
        }

        public static bool IsValidPublicKey(DiffieHellmanParameters parameters, badyu<byte> publicKey)
        {
            byte[] prime = parameters.P;
            frwdm modulus = frwdm.wusou(prime);
            frwdm key = frwdm.wusou(publicKey.yyqny());
            // Non-throwing variant: besides 1 < key < p - 1, the encoded key length
            // publicKey.tycgb must equal the prime's byte length, e.g. 256 bytes for a 2048-bit
            // prime, so a shorter encoding of an in-range value still fails.
            bool lengthMatches = publicKey.tycgb == prime.Length;
            bool inRange = (key > ((frwdm)1)) && (key < (modulus - ((frwdm)1)));
            if (!lengthMatches)
            {
                return false;
            }
            return inRange;
        }

        public static bool IsApprovedGroup(byte[] prime, byte[] generator)
        {
            // The generator must match yyyji.ntlbn before any prime is considered, so a listed
            // prime paired with another generator is not approved.
            if (!gukme.pfvxy(generator, yyyji.ntlbn))
            {
                return false;
            }
            if (gukme.pfvxy(prime, yyyji.xewhf) || gukme.pfvxy(prime, yyyji.wocsg))
            {
                return true;
            }
            // The approved list also holds primes, such as yyyji.ukvac and yyyji.rjvus, that the
            // size lookups above never return.
            if (((gukme.pfvxy(prime, yyyji.qszfp) || gukme.pfvxy(prime, yyyji.lggna)) || gukme.pfvxy(prime, yyyji.wpvdg)) || gukme.pfvxy(prime, yyyji.ukvac))
            {
                return true;
            }
            if (((gukme.pfvxy(prime, yyyji.rjvus) || gukme.pfvxy(prime, yyyji.phoxc)) || gukme.pfvxy(prime, yyyji.uojuj)) || gukme.pfvxy(prime, yyyji.jbfim))
            {
                return true;
            }
            return false;
        }

        internal static int GetMinKeySize()
        {
            // 512 bits.
            return 0x200;
        }

        internal static int GetMaxCspKeySize()
        {
            return chelr.paiux();
        }

        internal static DiffieHellmanParameters GenerateParameters(int keySize)
        {
            DiffieHellman diffieHellman = null;
            try
            {
                // The provider is used only when DiffieHellmanCryptoServiceProvider.rauen accepts
                // the size; otherwise fiqpr.jsjue supplies an implementation, and a null from it
                // means none is available.
                if (DiffieHellmanCryptoServiceProvider.rauen(keySize))
                {
                    diffieHellman = new DiffieHellmanCryptoServiceProvider(keySize);
                }
                if (diffieHellman == null)
                {
                    diffieHellman = fiqpr.jsjue();
                    if (diffieHellman == null)
                    {
                        throw new CryptographicException("Diffie-Hellman key generation is not supported on this platform.");
                    }
                    diffieHellman.iegmv(keySize);
                }
                DiffieHellmanParameters parameters = diffieHellman.ExportParameters(false);
                // Y is cleared so that only domain parameters leave this method.
                parameters.Y = null;
                // The implementation may produce a different size than requested: keySize 2048
                // requires P to measure 256 bytes by gukme.tfomv, and any other size is rejected.
                if (keySize != (gukme.tfomv(parameters.P) * 8))
                {
                    throw new CryptographicException("Diffie-Hellman CSP is unable to generate a " + keySize + "-bit modulus.");
                }
                return parameters;
            }
            finally
            {
                // Clear runs on success and on failure alike, releasing the temporary instance
                // that was used only to produce parameters.
                if (diffieHellman != null)
                {
                    diffieHellman.Clear();
                }
            }
        }

        internal static lqogx CreateAlgorithm(DiffieHellmanParameters parameters, ygzjf provider)
        {
            DiffieHellman diffieHellman = null;
            if (parameters.P == null)
            {
                throw new CryptographicException("Missing prime modulus.");
            }
            if (parameters.G == null)
            {
                throw new CryptographicException("Missing generator.");
            }
            // modulusBits comes from the byte length of the gukme.yoyjk result for P, so it is
            // always a multiple of 8.
            byte[] generator = gukme.yoyjk(parameters.G);
            byte[] prime = gukme.yoyjk(parameters.P);
            int modulusBits = prime.Length * 8;
            // An explicit provider choice skips the FIPS checks, the private-value generation and
            // the cached support probe below.
            if (provider == ygzjf.qbulb)
            {
                diffieHellman = new DiffieHellmanManaged();
                diffieHellman.ImportParameters(parameters);
                return diffieHellman;
            }
            if (provider == ygzjf.vmzzg)
            {
                diffieHellman = new DiffieHellmanCryptoServiceProvider();
                diffieHellman.ImportParameters(parameters);
                return diffieHellman;
            }
            // With the flag set, every path through here throws: a short or non-approved group
            // gets a specific message, and a group that passes both checks still gets the
            // provider-unavailable one.
            bool fipsMode = CryptoHelper.kbucb;
            if (fipsMode)
            {
                if (modulusBits < Modulus2048Bits)
                {
                    throw new CryptographicException("Diffie-Hellman key exchange using " + modulusBits + "-bit modulus is not allowed in FIPS-compliant mode.");
                }
                if (!IsApprovedGroup(prime, generator))
                {
                    throw new CryptographicException("Diffie-Hellman key exchange using non-approved group is not allowed in FIPS-compliant mode.");
                }
            }
            if (fipsMode)
            {
                throw new CryptographicException("FIPS-compliant Diffie-Hellman provider is not available.");
            }
            // A private value X is generated up front for modulusBits when none is given and
            // either arahm.ntbjz is set or arahm.garik is clear; otherwise a missing X is left to
            // the chosen implementation.
            if ((parameters.X == null) && (arahm.ntbjz || !arahm.garik))
            {
                parameters = new DiffieHellmanParameters { P = parameters.P, G = parameters.G, X = DiffieHellman.tsuax(modulusBits) };
            }
            if (arahm.garik)
            {
                bool? supported;
                // Only an unprobed cache is updated here: if chelr.ugofg reports false, false is
                // stored so that later calls skip the provider without retrying.
                lock (syncRoot)
                {
                    supported = cspSupported;
                    if ((supported == null) && !chelr.ugofg())
                    {
                        supported = false;
                        cspSupported = supported;
                    }
                }
                int maxCspKeySize = 0;
                // Null (not yet known) is treated like true, so the first call still tries the
                // provider.
                if ((supported == null) || ((bool)supported))
                {
                    int generatorLength = gukme.tfomv(parameters.G);
                    bool useManaged = false;
                    maxCspKeySize = chelr.paiux();
                    if (maxCspKeySize == 0)
                    {
                        useManaged = true;
                    }
                    // The provider is used only if every test passes: a nonzero limit from
                    // chelr.paiux that covers modulusBits, a size divisible by 64, a set top bit
                    // in prime[0], and a generator no longer than the prime. For example, a
                    // 196-byte prime gives 1568 bits, and 1568 % 64 = 32 sends it to the managed
                    // path.
                    if (modulusBits > maxCspKeySize)
                    {
                        useManaged = true;
                    }
                    else if ((modulusBits % 0x40) != 0)
                    {
                        useManaged = true;
                    }
                    else if ((prime[0] & 0x80) == 0)
                    {
                        useManaged = true;
                    }
                    else if (generatorLength > prime.Length)
                    {
                        useManaged = true;
                    }
                    if (!useManaged)
                    {
                        bool created = false;
                        try
                        {
                            diffieHellman = new DiffieHellmanCryptoServiceProvider();
                            diffieHellman.ImportParameters(parameters);
                            supported = true;
                            created = true;
                        }
                        catch (CryptographicException)
                        {
                            // An import failure still records the provider as supported, and this
                            // call falls through to the managed path.
                            supported = true;
                        }
                        catch (SecurityException)
                        {
                            // A security exception marks the provider unusable for all later
                            // calls.
                            supported = false;
                        }
                        if (supported != null)
                        {
                            lock (syncRoot)
                            {
                                cspSupported = supported;
                            }
                        }
                        if (created)
                        {
                            return diffieHellman;
                        }
                    }
                }
            }
            // Fallback path: sizes above DiffieHellmanManaged.urlfp are refused outright;
            // fiqpr.jsjue is preferred, with DiffieHellmanManaged used when it returns null.
            int maxManagedKeySize = DiffieHellmanManaged.urlfp();
            if (modulusBits > maxManagedKeySize)
            {
                throw new CryptographicException("Diffie-Hellman key is too long (" + modulusBits + " bits).");
            }
            diffieHellman = fiqpr.jsjue();
            if (diffieHellman == null)
            {
                diffieHellman = new DiffieHellmanManaged();
            }
            diffieHellman.ImportParameters(parameters);
            return diffieHellman;
        }

        internal static DiffieHellmanParameters ExportParameters(lqogx algorithm, bool includePrivateParameters)
        {
            // Any lqogx is accepted as an argument, but only DiffieHellman instances, such as
            // those CreateAlgorithm returns, can be exported.
            if (!(algorithm is DiffieHellman))
            {
                throw new CryptographicException("Not a Diffie-Hellman algorithm.");
            }
            return ((DiffieHellman)algorithm).ExportParameters(includePrivateParameters);
        }
    }
}
