/*
 * Describes one symmetric cipher chosen by name and builds the transforms and stream wrappers that
 * use it. The constructor turns the name into fixed settings: key bits, key byte count (khgtn),
 * block size, obmyv, algorithm id, a Variant, and, for non-AEAD ciphers, a cipher mode. Callers
 * then supply the key through zjmdp and the IV through yqvvz. Both must come before qsdnj, zgtky
 * or nmsqd, which read them. zgtky and nmsqd each wrap a dtahu stream. AEAD ciphers get a
 * self-contained wrapper, and all other ciphers get a wrapper that pairs the qsdnj transform with
 * an HMAC from the supplied fqhdo.
 */
using Rebex.Net;
using Rebex.Security.Cryptography;
using System;
using System.Security.Cryptography;

namespace kkyzm
{

    internal class diynq
    {
        private Rebex.Security.Cryptography.SymmetricKeyAlgorithmId algorithmId;
        private CipherMode cipherMode;
        /// <summary>
        /// Holds the name exactly as passed to the constructor, even when it is null or matches no
        /// branch.
        /// </summary>
        public string eldof
        {
            get;
            private set;
        }
        public SshEncryptionAlgorithm qhyko
        {
            get;
            private set;
        }
        /// <summary>
        /// Returns keyBits, which need not equal khgtn * 8: the triple-DES branch reports 168 bits
        /// while khgtn is 24 bytes, or 192 bits.
        /// </summary>
        public int onvkw
        {
            get
            {
                return this.keyBits;
            }
        }
        /// <summary>
        /// True only for the three branches that set Variant.Aead.
        /// </summary>
        public bool qmpky
        {
            get
            {
                return this.variant == diynq.Variant.Aead;
            }
        }
        public int khgtn
        {
            get;
            private set;
        }
        public int obmyv
        {
            get;
            private set;
        }
        /// <summary>
        /// Stores the caller's array reference as is, without a copy, so later changes to that
        /// array reach the cipher built from it.
        /// </summary>
        public void zjmdp(byte[] key)
        {
            this.key = key;
        }
        public void yqvvz(byte[] iv)
        {
            this.iv = iv;
        }
        /// <summary>
        /// Forwards to sprti.uonsw with 16 and 16. This 16 is also the third argument that zgtky
        /// and nmsqd pass to sprti.
        /// </summary>
        internal static bool rjody()
        {
            return sprti.uonsw(16, 16);
        }
        /// <summary>
        /// Maps the cipher to a kmjki value: Counter gives lohap and Aead gives oxkkp. Otherwise
        /// RC4 gives comeq and every other cipher gives mdtmx.
        /// </summary>
        internal kmjki gpuut()
        {
            switch (this.variant)
            {
                case diynq.Variant.Counter:
                    return kmjki.lohap;
                case diynq.Variant.Aead:
                    return kmjki.oxkkp;
                default:
                    // The default case covers both None and DiscardKeystream, so every RC4 name
                    // lands on comeq.
                    if (this.algorithmId == Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.Rc4)
                    {
                        return kmjki.comeq;
                    }
                    return kmjki.mdtmx;
            }
        }
        /// <summary>
        /// Builds a fresh transform from the current key and IV on every call. Counter ciphers are
        /// wrapped around the raw block transform. Other ciphers get the plain encryptor or
        /// decryptor, selected by the encrypt flag.
        /// </summary>
        public ICryptoTransform qsdnj()
        {
            if (this.variant == diynq.Variant.Counter)
            {
                // The counter path always takes kturs, the same transform used for encryption at
                // the line below, whatever the encrypt flag says. Non-AES counter ciphers are
                // wrapped in oynsx.
                if (this.algorithmId != Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.Aes)
                {
                    return new oynsx(this.CreateCipher().kturs(), this.iv);
                }
                // An optional factory on options can replace the AES counter transform. It
                // receives the direction, the key and the IV.
                Func<bool, byte[], byte[], ICryptoTransform> factory = this.options.phtxx;
                if (factory != null)
                {
                    return factory(this.encrypt, this.key, this.iv);
                }
                return new xtlvt(this.CreateCipher().kturs(), this.iv);
            }
            kfxsa cipher = this.CreateCipher();
            // RC4 takes no IV, so unwzc is skipped for it.
            if (cipher.tlnkn != Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.Rc4)
            {
                cipher.unwzc(this.iv);
            }
            ICryptoTransform cryptoTransform = this.encrypt ? cipher.kturs() : cipher.hxfng();
            // The DiscardKeystream names run 1536 zero bytes through the new transform in place
            // and drop the result. The returned transform therefore continues 1536 bytes into its
            // keystream.
            if (this.variant == diynq.Variant.DiscardKeystream)
            {
                byte[] discarded = new byte[1536];
                cryptoTransform.TransformBlock(discarded, 0, discarded.Length, discarded, 0);
            }
            return cryptoTransform;
        }
        /// <summary>
        /// Creates a keyed kfxsa with no padding and the mode the constructor selected. Counter and
        /// RC4 ciphers use ECB; other non-AEAD ciphers use CBC.
        /// </summary>
        private kfxsa CreateCipher()
        {
            checked
            {
                // nmjmf takes the block size in bits, for example 16 bytes gives 128 and 8 bytes
                // gives 64. The checked block makes an overflowing product throw.
                kfxsa cipher = new kfxsa(this.algorithmId)
                {
                    xgtqh = PaddingMode.None,
                    cbxgz = this.cipherMode,
                    nmjmf = this.blockSize * 8
                };
                cipher.cfqnu(this.key);
                return cipher;
            }
        }
        /// <summary>
        /// Matches name against fixed strings from go.hd. Most settings come in pairs of names that
        /// share identical values.
        /// </summary>
        public diynq(string name, bool encrypt, ytblp options)
        {
            this.eldof = name;
            this.encrypt = encrypt;
            this.options = options;
            // A null name leaves every setting at its default: keyBits 0, khgtn 0, Variant.None
            // and no cipher mode.
            if (name == null)
            {
                return;
            }
            if (name == go.hd(922) || name == go.hd(865))
            {
                this.keyBits = 168;
                this.qhyko = SshEncryptionAlgorithm.TripleDES;
                this.algorithmId = Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.TripleDes;
                this.khgtn = 24;
                this.blockSize = 8;
                this.obmyv = 8;
            }
            else if (name == go.hd(872) || name == go.hd(855))
            {
                this.keyBits = 256;
                this.qhyko = SshEncryptionAlgorithm.AES;
                this.algorithmId = Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.Aes;
                this.khgtn = 32;
                this.blockSize = 16;
                this.obmyv = 16;
            }
            else if (name == go.hd(893) || name == go.hd(860))
            {
                this.keyBits = 192;
                this.qhyko = SshEncryptionAlgorithm.AES;
                this.algorithmId = Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.Aes;
                this.khgtn = 24;
                this.blockSize = 16;
                this.obmyv = 16;
            }
            else if (name == go.hd(834) || name == go.hd(801))
            {
                this.keyBits = 128;
                this.qhyko = SshEncryptionAlgorithm.AES;
                this.algorithmId = Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.Aes;
                this.khgtn = 16;
                this.blockSize = 16;
                this.obmyv = 16;
            }
            else if (name == go.hd(768))
            {
                // The RC4 branches never set obmyv, so it stays 0 for them.
                this.keyBits = 128;
                this.qhyko = SshEncryptionAlgorithm.RC4;
                this.algorithmId = Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.Rc4;
                this.khgtn = 16;
                this.blockSize = 1;
            }
            else if (name == go.hd(822))
            {
                this.keyBits = 128;
                this.qhyko = SshEncryptionAlgorithm.RC4;
                this.algorithmId = Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.Rc4;
                this.variant = diynq.Variant.DiscardKeystream;
                this.khgtn = 16;
                this.blockSize = 1;
            }
            else if (name == go.hd(827))
            {
                this.keyBits = 256;
                this.qhyko = SshEncryptionAlgorithm.RC4;
                this.algorithmId = Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.Rc4;
                this.variant = diynq.Variant.DiscardKeystream;
                this.khgtn = 32;
                this.blockSize = 1;
            }
            else if (name == go.hd(776) || name == go.hd(795))
            {
                this.keyBits = 128;
                this.qhyko = SshEncryptionAlgorithm.Blowfish;
                this.algorithmId = Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.Blowfish;
                this.khgtn = 16;
                this.blockSize = 8;
                this.obmyv = 8;
            }
            else if (name == go.hd(750) || name == go.hd(767) || name == go.hd(644))
            {
                this.keyBits = 256;
                this.qhyko = SshEncryptionAlgorithm.Twofish;
                this.algorithmId = Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.Twofish;
                this.khgtn = 32;
                this.blockSize = 16;
                this.obmyv = 16;
            }
            else if (name == go.hd(704) || name == go.hd(721))
            {
                this.keyBits = 192;
                this.qhyko = SshEncryptionAlgorithm.Twofish;
                this.algorithmId = Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.Twofish;
                this.khgtn = 24;
                this.blockSize = 16;
                this.obmyv = 16;
            }
            else if (name == go.hd(674) || name == go.hd(691))
            {
                this.keyBits = 128;
                this.qhyko = SshEncryptionAlgorithm.Twofish;
                this.algorithmId = Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.Twofish;
                this.khgtn = 16;
                this.blockSize = 16;
                this.obmyv = 16;
            }
            else if (name == go.hd(648))
            {
                // The AEAD branches return at once, so the cipher mode selection below never runs
                // for them.
                this.keyBits = 128;
                this.qhyko = SshEncryptionAlgorithm.AES;
                this.algorithmId = Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.Aes;
                this.khgtn = 16;
                this.blockSize = 16;
                this.obmyv = 12;
                this.variant = diynq.Variant.Aead;
                return;
            }
            else if (name == go.hd(609))
            {
                this.keyBits = 256;
                this.qhyko = SshEncryptionAlgorithm.AES;
                this.algorithmId = Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.Aes;
                this.khgtn = 32;
                this.blockSize = 16;
                this.obmyv = 12;
                this.variant = diynq.Variant.Aead;
                return;
            }
            else if (name == go.hd(634))
            {
                this.keyBits = 256;
                this.qhyko = SshEncryptionAlgorithm.Chacha20Poly1305;
                // -1 is not a named algorithm id. Because it differs from Aes, zgtky and nmsqd
                // send this cipher to the key-only wrappers xyjks and ymmie.
                this.algorithmId = (Rebex.Security.Cryptography.SymmetricKeyAlgorithmId)(-1);
                this.khgtn = 64;
                this.blockSize = 1;
                this.obmyv = 0;
                this.variant = diynq.Variant.Aead;
                return;
            }
            else
            {
                return;
            }
            // A name with this suffix becomes a counter cipher. ECB is set because qsdnj's counter
            // wrappers only need the raw block encryption.
            if (name.EndsWith(go.hd(604)))
            {
                this.variant = diynq.Variant.Counter;
                this.cipherMode = CipherMode.ECB;
                return;
            }
            // RC4 is a stream cipher, so it gets ECB rather than CBC.
            if (this.algorithmId == Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.Rc4)
            {
                this.cipherMode = CipherMode.ECB;
                return;
            }
            this.cipherMode = CipherMode.CBC;
        }
        /// <summary>
        /// Wraps stream with leaveOpen passed through. mac is read only on the non-AEAD path, so it
        /// is not used for AEAD ciphers. AES AEAD gets a cipher from sprti.bncqs plus the IV, while
        /// the other AEAD cipher gets only the key.
        /// </summary>
        internal dtahu zgtky(dtahu stream, fqhdo mac, bool leaveOpen)
        {
            if (this.variant == diynq.Variant.Aead)
            {
                if (this.algorithmId == Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.Aes)
                {
                    zsawb cipher = sprti.bncqs(this.key, this.blockSize, 16);
                    return new lqijr(stream, cipher, this.iv, leaveOpen);
                }
                return new xyjks(stream, this.key, leaveOpen);
            }
            // The fqhdo flag picks vfzpt. Otherwise tnyxa is used, and it also receives the cipher
            // mode. Each path calls fyfuw and qsdnj, so it gets a new HMAC and a new transform.
            if (mac.nsmrt)
            {
                return new vfzpt(stream, mac.fyfuw(), this.qsdnj(), leaveOpen);
            }
            return new tnyxa(stream, mac.fyfuw(), this.qsdnj(), this.cipherMode, leaveOpen);
        }
        /// <summary>
        /// Mirrors zgtky with the matching types, sprti.dnpae, xoosn, ymmie, xfkas and vjgdf. It
        /// passes the optional limit where zgtky passes leaveOpen.
        /// </summary>
        internal dtahu nmsqd(dtahu stream, fqhdo mac, int? limit)
        {
            if (this.variant == diynq.Variant.Aead)
            {
                if (this.algorithmId == Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.Aes)
                {
                    lssdj cipher = sprti.dnpae(this.key, this.blockSize, 16);
                    return new xoosn(stream, cipher, this.iv, limit);
                }
                return new ymmie(stream, this.key, limit);
            }
            if (mac.nsmrt)
            {
                return new xfkas(stream, mac.fyfuw(), this.qsdnj(), limit);
            }
            return new vjgdf(stream, mac.fyfuw(), this.qsdnj(), this.cipherMode, limit);
        }

        internal const int enhaj = 16;

        internal const int dbdoi = 16;

        private ytblp options;

        private int keyBits;

        private bool encrypt;

        private byte[] key;

        private byte[] iv;

        private int blockSize;

        /// <summary>
        /// Stays None for plain block ciphers and for RC4 without key-stream discarding.
        /// </summary>
        private Variant variant;

        private enum Variant
        {
            None = 0,
            DiscardKeystream = 1,
            Counter = 2,
            Aead = 3
        }
    }
}
