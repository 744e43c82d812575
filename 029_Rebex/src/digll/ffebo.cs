/*
 * Turns an SSH cipher name into the settings needed to run it: algorithm id, nominal key bits, key
 * and IV lengths in bytes, block size, cipher mode, and a kind of block, stream, counter or
 * authenticated. It then builds transforms and packet wrappers from those settings. The
 * constructor does all the selecting, and a name it does not recognise leaves the sizes at zero
 * and the kind at Block. Key and IV arrive afterwards through mmwmk and fcixo and are read by
 * ekecp, zkgfy and kqqhr, so they are set first.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace digll
{
    internal class ffebo
    {
        internal const int rscsd = 16;

        internal const int bvmup = 16;

        /// <summary>
        /// Id given to Chacha20Poly1305, which has no SymmetricKeyAlgorithmId. Because that cipher
        /// is Authenticated and not AES, zkgfy and kqqhr hand it the raw key instead of calling
        /// ekecp.
        /// </summary>
        private const SymmetricKeyAlgorithmId NoCipher = (SymmetricKeyAlgorithmId)(-1);

        private SymmetricKeyAlgorithmId cipherId;

        /// <summary>
        /// Stays Block, the enum's zero value, unless the constructor picks another kind. The plain
        /// RC4 name keeps Block.
        /// </summary>
        private CipherKind kind;

        private CipherMode cipherMode;

        private string name;

        private SshEncryptionAlgorithm algorithm;

        /// <summary>
        /// Nominal strength shown through nszfv. It is not always bpyow times 8: Chacha20Poly1305
        /// reports 256 bits with a 64-byte key.
        /// </summary>
        private int keyBits;

        private bool encryptor;

        private byte[] key;

        private byte[] iv;

        /// <summary>
        /// Block size in bytes: 8 for TripleDES and Blowfish, 16 for AES and Twofish, 1 for RC4 and
        /// Chacha20Poly1305.
        /// </summary>
        private int blockSize;

        private int keyLength;

        /// <summary>
        /// IV length in bytes. It equals the block size for the CBC and counter ciphers, is 12 for
        /// the two AES authenticated names, and is 0 for RC4 and Chacha20Poly1305.
        /// </summary>
        private int ivLength;

        public string pivca => this.name;

        public SshEncryptionAlgorithm iixze => this.algorithm;

        public int nszfv => this.keyBits;

        public bool uazhq => this.kind == CipherKind.Authenticated;

        public int bpyow
        {
            get
            {
                return this.keyLength;
            }
            private set => this.keyLength = value;
        }

        public int cyrhr
        {
            get
            {
                return this.ivLength;
            }
            private set
            {
                this.ivLength = value;
            }
        }

        /// <summary>
        /// Keeps the caller's array itself, not a copy. ekecp, zkgfy and kqqhr read it each time
        /// they run.
        /// </summary>
        public void mmwmk(byte[] key)
        {
            this.key = key;
        }

        public void fcixo(byte[] iv)
        {
            this.iv = iv;
        }

        internal static bool nuure()
        {
            return ewaqi.nczlg(16, 16);
        }

        /// <summary>
        /// Counter and authenticated kinds map directly. The default branch covers Block and Stream
        /// alike and separates RC4 from the block ciphers, so all three RC4 names give qxgmc.
        /// </summary>
        internal vbccr sledq()
        {
            switch (this.kind)
            {
                case CipherKind.Counter:
                    return vbccr.koemp;
                case CipherKind.Authenticated:
                    return vbccr.bilfj;
                default:
                    if (this.cipherId == SymmetricKeyAlgorithmId.ArcFour)
                    {
                        return vbccr.qxgmc;
                    }

                    return vbccr.eydaf;
            }
        }

        public ICryptoTransform ekecp()
        {
            gmoyc cipher = new gmoyc(this.cipherId);
            cipher.qmzco = PaddingMode.None;
            cipher.equlu = this.cipherMode;
            // Padding is off, and the block size is given to gmoyc in bits: 16 bytes become 128.
            cipher.eectg = this.blockSize * 8;
            cipher.kxkrv(this.key);
            // The counter kind hands the encrypting transform and the IV to a wrapper, whatever
            // the encryptor flag says, and never sets the IV on gmoyc. AES gets epwdm and any
            // other cipher gets ezmgu.
            if (this.kind == CipherKind.Counter)
            {
                if (this.cipherId != SymmetricKeyAlgorithmId.AES)
                {
                    return new ezmgu(cipher.liaja(), this.iv);
                }

                return new epwdm(cipher.liaja(), this.iv);
            }

            ICryptoTransform cryptoTransform;
            // RC4 takes no IV, so wdhnb is skipped for it.
            if (cipher.vmsfq != SymmetricKeyAlgorithmId.ArcFour)
            {
                cipher.wdhnb(this.iv);
            }

            if (this.encryptor)
            {
                cryptoTransform = cipher.liaja();
            }
            else
            {
                cryptoTransform = cipher.nwqna();
            }

            // Only the two RC4 names that set the Stream kind throw away the first 1536 keystream
            // bytes, by transforming a scratch buffer in place. The plain RC4 name keeps Block and
            // skips this.
            if (this.kind == CipherKind.Stream)
            {
                byte[] discard = new byte[1536];
                cryptoTransform.TransformBlock(discard, 0, discard.Length, discard, 0);
            }

            return cryptoTransform;
        }

        public ffebo(string alg, bool encryptor)
        {
            this.name = alg;
            this.encryptor = encryptor;
            // The name's hash picks a case and the string compare in the guard confirms it. Any
            // other name falls to default and returns keeping only the name and direction.
            switch (global::mjkyw.wyhwq(alg))
            {
                case 963770680u when alg == global::et.fi(47):
                case 1245341441u when alg == global::et.fi(54):
                    this.keyBits = 168;
                    this.algorithm = SshEncryptionAlgorithm.TripleDES;
                    this.cipherId = SymmetricKeyAlgorithmId.TripleDES;
                    this.bpyow = 24;
                    // The IV length is set equal to the block size, for example 8 bytes for
                    // TripleDES.
                    this.cyrhr = (this.blockSize = 8);
                    break;
                case 285389758u when alg == global::et.fi(10):
                case 702564567u when alg == global::et.fi(61):
                    this.keyBits = 256;
                    this.algorithm = SshEncryptionAlgorithm.AES;
                    this.cipherId = SymmetricKeyAlgorithmId.AES;
                    this.bpyow = 32;
                    this.cyrhr = (this.blockSize = 16);
                    break;
                case 1798406922u when alg == global::et.fi(23):
                case 1275446687u when alg == global::et.fi(28):
                    this.keyBits = 192;
                    this.algorithm = SshEncryptionAlgorithm.AES;
                    this.cipherId = SymmetricKeyAlgorithmId.AES;
                    this.bpyow = 24;
                    this.cyrhr = (this.blockSize = 16);
                    break;
                case 2947489691u when alg == global::et.fi(105):
                case 2800036714u when alg == global::et.fi(118):
                    this.keyBits = 128;
                    this.algorithm = SshEncryptionAlgorithm.AES;
                    this.cipherId = SymmetricKeyAlgorithmId.AES;
                    this.bpyow = 16;
                    this.cyrhr = (this.blockSize = 16);
                    break;
                case 2801822111u when alg == global::et.fi(67):
                    this.keyBits = 128;
                    this.algorithm = SshEncryptionAlgorithm.RC4;
                    this.cipherId = SymmetricKeyAlgorithmId.ArcFour;
                    this.bpyow = 16;
                    this.blockSize = 1;
                    break;
                case 3375055760u when alg == global::et.fi(75):
                    this.keyBits = 128;
                    this.algorithm = SshEncryptionAlgorithm.RC4;
                    this.cipherId = SymmetricKeyAlgorithmId.ArcFour;
                    this.kind = CipherKind.Stream;
                    this.bpyow = 16;
                    this.blockSize = 1;
                    break;
                case 3666637136u when alg == global::et.fi(80):
                    this.keyBits = 256;
                    this.algorithm = SshEncryptionAlgorithm.RC4;
                    this.cipherId = SymmetricKeyAlgorithmId.ArcFour;
                    this.kind = CipherKind.Stream;
                    this.bpyow = 32;
                    this.blockSize = 1;
                    break;
                case 1024400545u when alg == global::et.fi(93):
                case 1407916948u when alg == global::et.fi(168):
                    this.keyBits = 128;
                    this.algorithm = SshEncryptionAlgorithm.Blowfish;
                    this.cipherId = SymmetricKeyAlgorithmId.Blowfish;
                    this.bpyow = 16;
                    this.cyrhr = (this.blockSize = 8);
                    break;
                case 1512872126u when alg == global::et.fi(187):
                case 3564030348u when alg == global::et.fi(132):
                case 1801740411u when alg == global::et.fi(144):
                    this.keyBits = 256;
                    this.algorithm = SshEncryptionAlgorithm.Twofish;
                    this.cipherId = SymmetricKeyAlgorithmId.Twofish;
                    this.bpyow = 32;
                    this.cyrhr = (this.blockSize = 16);
                    break;
                case 662488595u when alg == global::et.fi(225):
                case 1052022594u when alg == global::et.fi(242):
                    this.keyBits = 192;
                    this.algorithm = SshEncryptionAlgorithm.Twofish;
                    this.cipherId = SymmetricKeyAlgorithmId.Twofish;
                    this.bpyow = 24;
                    this.cyrhr = (this.blockSize = 16);
                    break;
                case 1611526782u when alg == global::et.fi(195):
                case 1900291899u when alg == global::et.fi(204):
                    this.keyBits = 128;
                    this.algorithm = SshEncryptionAlgorithm.Twofish;
                    this.cipherId = SymmetricKeyAlgorithmId.Twofish;
                    this.bpyow = 16;
                    this.cyrhr = (this.blockSize = 16);
                    break;
                case 3383268744u when alg == global::et.fi(221):
                    this.keyBits = 128;
                    this.algorithm = SshEncryptionAlgorithm.AES;
                    this.cipherId = SymmetricKeyAlgorithmId.AES;
                    this.bpyow = 16;
                    this.blockSize = 16;
                    this.cyrhr = 12;
                    // Authenticated cases return at once and skip the mode selection below, since
                    // zkgfy and kqqhr do not pass cipherMode for them.
                    this.kind = CipherKind.Authenticated;
                    return;
                case 311784508u when alg == global::et.fi(822):
                    this.keyBits = 256;
                    this.algorithm = SshEncryptionAlgorithm.AES;
                    this.cipherId = SymmetricKeyAlgorithmId.AES;
                    this.bpyow = 32;
                    this.blockSize = 16;
                    this.cyrhr = 12;
                    this.kind = CipherKind.Authenticated;
                    return;
                case 3139209594u when alg == global::et.fi(783):
                    this.keyBits = 256;
                    this.algorithm = SshEncryptionAlgorithm.Chacha20Poly1305;
                    this.cipherId = NoCipher;
                    this.bpyow = 64;
                    this.blockSize = 1;
                    this.cyrhr = 0;
                    this.kind = CipherKind.Authenticated;
                    return;
                default:
                    return;
            }

            // Names ending in this suffix become the counter kind. They use ECB because ekecp
            // passes the plain block transform to a wrapper that takes the IV separately.
            if (alg.EndsWith(global::et.fi(873)))
            {
                this.kind = CipherKind.Counter;
                this.cipherMode = CipherMode.ECB;
                return;
            }

            // RC4 gets ECB and the remaining block ciphers get CBC.
            if (this.cipherId == SymmetricKeyAlgorithmId.ArcFour)
            {
                this.cipherMode = CipherMode.ECB;
                return;
            }

            this.cipherMode = CipherMode.CBC;
        }

        /// <summary>
        /// AES authenticated names get ipwmk, built from an ewaqi.bhoxj object (key, block size and
        /// 16) plus the IV. Chacha20Poly1305 gets hfvtj with the raw key. mac is read only on the
        /// remaining path, so it may be null for authenticated ciphers. On that path an
        /// encrypt-then-MAC algorithm selects nebvg and any other selects bkaeq, which also takes
        /// the mode. Both get a new MAC hash and a new transform.
        /// </summary>
        internal ssdbw zkgfy(ssdbw inner, ysxex mac, bool flag)
        {
            if (this.kind == CipherKind.Authenticated)
            {
                if (this.cipherId == SymmetricKeyAlgorithmId.AES)
                {
                    ljder ljder = ewaqi.bhoxj(this.key, this.blockSize, 16);
                    return new ipwmk(inner, ljder, this.iv, flag);
                }

                return new hfvtj(inner, this.key, flag);
            }

            if (mac.axyvo)
            {
                return new nebvg(inner, mac.rzvmn(), this.ekecp(), flag);
            }

            return new bkaeq(inner, mac.rzvmn(), this.ekecp(), this.cipherMode, flag);
        }

        /// <summary>
        /// Makes the same choice as zkgfy with eikgf, ebdlp, bdzut and xnjsu. It passes length
        /// instead of a flag and uses ewaqi.gjygr for the AES authenticated case.
        /// </summary>
        internal ssdbw kqqhr(ssdbw inner, ysxex mac, int? length)
        {
            if (this.kind == CipherKind.Authenticated)
            {
                if (this.cipherId == SymmetricKeyAlgorithmId.AES)
                {
                    mjbtm mjbtm = ewaqi.gjygr(this.key, this.blockSize, 16);
                    return new eikgf(inner, mjbtm, this.iv, length);
                }

                return new ebdlp(inner, this.key, length);
            }

            if (mac.axyvo)
            {
                return new bdzut(inner, mac.rzvmn(), this.ekecp(), length);
            }

            return new xnjsu(inner, mac.rzvmn(), this.ekecp(), this.cipherMode, length);
        }

        /// <summary>
        /// Block is zero, so any instance the constructor does not classify stays Block.
        /// </summary>
        private enum CipherKind
        {
            Block = 0,
            Stream = 1,
            Counter = 2,
            Authenticated = 3,
        }
    }
}
