/*
 * Turns an SSH cipher name into its key length, block size, IV length and cipher kind, and builds
 * the matching transforms. The constructor fixes the algorithm facts. The caller must then supply
 * the key through prjum and the IV through tlxdt, because ytwpp, hfloj and cruiz read those
 * fields. ytwpp creates a new provider and ICryptoTransform on every call. hfloj and cruiz wrap
 * another diczx, either with that transform plus a MAC from a nuidt, or, for the AEAD cipher, with
 * a wrapper that uses the key and IV directly.
 */
using System;
using System.Security.Cryptography;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace vcglw
{
    /// <summary>
    /// Provides information about available crypto algorithms and ensures their proper instantiation.
    /// </summary>
    internal class wcegv
    {
        internal const int rtedr = 16;
        internal const int fyhvx = 16; // only for MAC blocks, not for content encryption

        private enum CipherKind
        {
            None,    // plain block or stream cipher
            ArcFour, // arcfour128, arcfour256
            Ctr,     // counter mode
            Aead,    // cipher with built-in integrity protection
        }

        private gqmdv algorithmParameters;
        private SymmetricKeyAlgorithmId keyAlgorithm; // algorithm for cyphering streams
        /// <summary>
        /// Stays None for the CBC ciphers and plain "arcfour". It is ArcFour for arcfour128/256,
        /// Ctr for names ending in "-ctr" and Aead for the GCM name, and it steers yzdtj, ytwpp,
        /// hfloj and cruiz.
        /// </summary>
        private CipherKind mode;
        /// <summary>
        /// Only assigned after the switch, so it keeps its default for the AEAD name and for
        /// unknown names.
        /// </summary>
        private CipherMode cipherMode;

        /// <summary>
        /// Gets the algorithm identifier as defined in RFC 4253 and RFC 6668.
        /// </summary>
        public string kklka { get; private set; }
        /// <summary>
        /// Gets the value from the <see cref="SshEncryptionAlgorithm"/> enumeration corresponding to this algorithm.
        /// </summary>
        public SshEncryptionAlgorithm qncyt { get; private set; }
        /// <summary>
        /// A size in bits: dpxvl times 8 for every case except 3des-cbc, which reports 168 against
        /// a 24-byte key.
        /// </summary>
        public int exdcm
        {
            get;
            private set;
        }
        /// <summary>
        /// Key length, in bytes
        /// </summary>
        public int dpxvl { get; private set; }
        /// <summary>
        /// Block size, in bytes
        /// </summary>
        private int blockSize;
        /// <summary>
        /// Length of IV, in bytes
        /// </summary>
        public int avlry { get; private set; }
        /// <summary>
        /// Indicates whether this algorithm provides its own integrity protection.
        /// </summary>
        public bool pkpgy { get { return mode == CipherKind.Aead; } }

        private byte[] key;
        private byte[] iv;
        /// <summary>
        /// In ytwpp this selects the encryptor or the decryptor for non-CTR ciphers, and it is
        /// handed to the mktmc delegate on the AES-CTR path.
        /// </summary>
        private bool encrypt;

        public void prjum(byte[] value)
        {
            key = value;
        }

        public void tlxdt(byte[] value)
        {
            iv = value;
        }

        /// <summary>
        /// Mode is checked first, so Aead and Ctr win. Otherwise the key algorithm decides: both
        /// "arcfour" (mode None) and arcfour128/256 give ivpiy, and every CBC cipher gives vqnup.
        /// </summary>
        internal yzmap yzdtj()
        {
            switch (mode)
            {
                case CipherKind.Aead:
                    return yzmap.zgwzh;

                case CipherKind.Ctr:
                    return yzmap.cjcyu;
            }

            if (keyAlgorithm == SymmetricKeyAlgorithmId.ArcFour)
                return yzmap.ivpiy;
            else
                return yzmap.vqnup;
        }

        public ICryptoTransform ytwpp()
        {
            // CTR ignores the encrypt flag and always builds on the encryptor transform of an ECB
            // provider, since the same keystream serves both directions.
            if (mode == CipherKind.Ctr)
            {
                if (keyAlgorithm != SymmetricKeyAlgorithmId.AES)
                    return new ghhac(chvjj().zejyb(), iv);

                // A delegate supplied through the algorithm parameters takes precedence for
                // AES-CTR. Without it, fpump is built from the ECB encryptor and the IV.
                var ct = algorithmParameters.mktmc;
                return ct != null
                    ? ct(encrypt, key, iv)
                    : new fpump(chvjj().zejyb(), iv);
            }

            var c = chvjj();
            // RC4 takes no IV, so the IV is only set on block ciphers.
            if (c.kaknk != SymmetricKeyAlgorithmId.ArcFour)
                c.nwjro(iv);
            
            var t = encrypt ? c.zejyb() : c.foadr();

            // Plain "arcfour" has mode None and skips this discard. Only the 128 and 256 variants
            // drop the 1536 bytes. The output of TransformBlock is thrown away, and this only
            // advances the keystream state of t.
            if (mode == CipherKind.ArcFour)
            {
                // arcfour128 and arcfour256 discard the first 1536 bytes of the key stream
                var scratch = new byte[512 * 3];
                t.TransformBlock(scratch, 0, scratch.Length, scratch, 0);
            }

            return t;
        }

        /// <summary>
        /// A fresh provider with no padding, since SSH packets are already block-aligned. The block
        /// size is given in bits, e.g. 16 bytes gives 128 and RC4's 1 byte gives 8.
        /// </summary>
        private qmfaz chvjj()
        {
            var provider = new qmfaz(keyAlgorithm)
            {
                wehgd = PaddingMode.None,
                isqwx = cipherMode,
                bymcw = blockSize*8
            };

            // Reads the key field as it stands at call time, so prjum must have been called first.
            provider.xzlzq(key);

            return provider;
        }

        /// <summary>
        /// Creates an instance of <see cref="wcegv"/>.
        /// </summary>
        /// <param name="alg">Algorithm identifier as defined in RFC 4253 and RFC 6668.</param>
        /// <param name="encryptor">Indicates whether this should be a stream encryn (<c>true</c>) or a stream decryn (<c>false</c>).</param>
        /// <param name="parameters">Algorithm parameters.</param>
        public wcegv(string alg, bool encryptor, gqmdv parameters)
        {
            kklka = alg;
            encrypt = encryptor;
            algorithmParameters = parameters;
            // Names that share a key algorithm differ only in key size. For example, aes128-cbc,
            // aes192-cbc and aes256-cbc set dpxvl to 16, 24 and 32 while blockSize stays 16. The
            // two RC4 names leave avlry at 0 because they need no IV.
            switch (alg)
            {
                case "3des-cbc":
                    {
                        exdcm = 168;
                        qncyt = SshEncryptionAlgorithm.TripleDES;
                        keyAlgorithm = SymmetricKeyAlgorithmId.TripleDES;
                        dpxvl = 24;
                        blockSize = 8;
                        this.avlry = blockSize;
                        break;
                    }

                case "aes256-cbc":
                    {
                        exdcm = 256;
                        qncyt = SshEncryptionAlgorithm.AES;
                        keyAlgorithm = SymmetricKeyAlgorithmId.AES;
                        dpxvl = 32;
                        blockSize = 16;
                        this.avlry = blockSize;
                        break;
                    }

                case "aes192-cbc":
                    {
                        exdcm = 192;
                        qncyt = SshEncryptionAlgorithm.AES;
                        keyAlgorithm = SymmetricKeyAlgorithmId.AES;
                        dpxvl = 24;
                        blockSize = 16;
                        this.avlry = blockSize;
                        break;
                    }

                case "aes128-cbc":
                    {
                        exdcm = 128;
                        qncyt = SshEncryptionAlgorithm.AES;
                        keyAlgorithm = SymmetricKeyAlgorithmId.AES;
                        dpxvl = 16;
                        blockSize = 16;
                        this.avlry = blockSize;
                        break;
                    }

                case "arcfour":
                    {
                        exdcm = 128;
                        qncyt = SshEncryptionAlgorithm.RC4;
                        keyAlgorithm = SymmetricKeyAlgorithmId.ArcFour;
                        dpxvl = 16;
                        blockSize = 1;
                        break;
                    }

                case "arcfour128":
                    {
                        exdcm = 128;
                        qncyt = SshEncryptionAlgorithm.RC4;
                        keyAlgorithm = SymmetricKeyAlgorithmId.ArcFour;
                        mode = CipherKind.ArcFour;
                        dpxvl = 16;
                        blockSize = 1;
                        break;
                    }

                case "arcfour256":
                    {
                        exdcm = 256;
                        qncyt = SshEncryptionAlgorithm.RC4;
                        keyAlgorithm = SymmetricKeyAlgorithmId.ArcFour;
                        mode = CipherKind.ArcFour;
                        dpxvl = 32;
                        blockSize = 1;
                        break;
                    }

                case "blowfish-cbc":
                    {
                        exdcm = 128;
                        qncyt = SshEncryptionAlgorithm.Blowfish;
                        keyAlgorithm = SymmetricKeyAlgorithmId.Blowfish;
                        dpxvl = 16;
                        blockSize = 8;
                        this.avlry = blockSize;
                        break;
                    }

                case "twofish-cbc":
                case "twofish256-cbc":
                    {
                        exdcm = 256;
                        qncyt = SshEncryptionAlgorithm.Twofish;
                        keyAlgorithm = SymmetricKeyAlgorithmId.Twofish;
                        dpxvl = 32;
                        blockSize = 16;
                        this.avlry = blockSize;
                        break;
                    }

                case "twofish192-cbc":
                    {
                        exdcm = 192;
                        qncyt = SshEncryptionAlgorithm.Twofish;
                        keyAlgorithm = SymmetricKeyAlgorithmId.Twofish;
                        dpxvl = 24;
                        blockSize = 16;
                        this.avlry = blockSize;
                        break;
                    }

                case "twofish128-cbc":
                    {
                        exdcm = 128;
                        qncyt = SshEncryptionAlgorithm.Twofish;
                        keyAlgorithm = SymmetricKeyAlgorithmId.Twofish;
                        dpxvl = 16;
                        blockSize = 16;
                        this.avlry = blockSize;
                        break;
                    }

                case "aes128-ctr":
                    {
                        exdcm = 128;
                        qncyt = SshEncryptionAlgorithm.AES;
                        keyAlgorithm = SymmetricKeyAlgorithmId.AES;
                        dpxvl = 16;
                        blockSize = 16;
                        this.avlry = blockSize;
                        break;
                    }

                case "aes256-ctr":
                    {
                        exdcm = 256;
                        qncyt = SshEncryptionAlgorithm.AES;
                        keyAlgorithm = SymmetricKeyAlgorithmId.AES;
                        dpxvl = 32;
                        blockSize = 16;
                        this.avlry = blockSize;
                        break;
                    }

                case "aes256-gcm@openssh.com":
                    {
                        exdcm = 256;
                        qncyt = SshEncryptionAlgorithm.AES;
                        // The AES key algorithm makes the AEAD branch below pick the AES stream
                        // types.
                        keyAlgorithm = SymmetricKeyAlgorithmId.AES;
                        // A 32-byte key and 12-byte IV are used here.
                        dpxvl = 32; 
                        blockSize = 16;
                        this.avlry = 12;
                        mode = CipherKind.Aead;
                        return;
                    }

                default:
                    // Unknown names return with every field at its default: mode None, no key
                    // length and no block size.
                    return;
            }

            // The cases that break out of the switch are CBC, CTR and ArcFour ciphers. The AEAD
            // case sets its own mode and returns before this point.
            if (alg.EndsWith("-ctr"))
            {
                // CTR keystream blocks come from encrypting counter values, so the underlying
                // provider runs in ECB and the counter logic lives in ghhac or fpump.
                mode = CipherKind.Ctr;
                cipherMode = CipherMode.ECB;
                return;
            }

            if (keyAlgorithm == SymmetricKeyAlgorithmId.ArcFour)
            {
                // RC4 is a stream cipher with no chaining, so ECB only stops a chaining mode from
                // being applied to it.
                cipherMode = CipherMode.ECB;
            }
            else
            {
                cipherMode = CipherMode.CBC;
            }
        }

        /// <summary>
        /// Non-AEAD ciphers pair the transform with a keyed hash from integrity.srwxa(). bdpes
        /// chooses between gcuzr and zhqsf, and only zhqsf also receives cipherMode. integrity is
        /// read only on this branch, so the AEAD path does not touch it.
        /// </summary>
        internal diczx hfloj(diczx inner, nuidt integrity, bool flag)
        {
            if (mode != CipherKind.Aead)
            {
                if (integrity.bdpes)
                    return new gcuzr(inner, integrity.srwxa(), ytwpp(), flag);
                else
                    return new zhqsf(inner, integrity.srwxa(), ytwpp(), cipherMode, flag);
            }

            // The AES AEAD path derives its object from the key with blockSize 16 and 16 via
            // sthld, and passes the IV, which is 12 bytes for the GCM name. The other branch
            // passes the raw key on.
            if (keyAlgorithm == SymmetricKeyAlgorithmId.AES)
                return new oylmm(inner, sthld.uylru(key, this.blockSize, 16), iv, flag);
            return new nsdjg(inner, key, flag);
        }

        /// <summary>
        /// Mirrors hfloj with the opposite-direction wrapper types: uiyug or hyscb for MAC-based
        /// ciphers, and oxujw or yejhc for AEAD. It forwards the optional size instead of the flag.
        /// </summary>
        internal diczx cruiz(diczx inner, nuidt integrity, int? size)
        {
            if (mode != CipherKind.Aead)
            {
                if (integrity.bdpes)
                    return new uiyug(inner, integrity.srwxa(), ytwpp(), size);
                else
                    return new hyscb(inner, integrity.srwxa(), ytwpp(), cipherMode, size);
            }

            // Uses sthld.ystet where hfloj uses uylru, with the same key, block size and 16.
            if (keyAlgorithm == SymmetricKeyAlgorithmId.AES)
                return new oxujw(inner, sthld.ystet(key, this.blockSize, 16), iv, size);
            return new yejhc(inner, key, size);
        }

        /// <summary>
        /// Static, and it depends on no instance state. It passes sthld the same pair of 16s that
        /// the AES AEAD branches use as block size and second argument.
        /// </summary>
        internal static bool hxbxd()
        {
            return sthld.gyyer(16, 16);
        }
    }
}
