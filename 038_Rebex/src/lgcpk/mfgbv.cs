/*
 * Describes one BCrypt symmetric algorithm paired with a chaining mode, and keeps a static
 * registry of the supported pairs keyed by algorithm name followed by mode name. While it is
 * constructed, each descriptor opens its algorithm handle, sets the chaining mode on it and reads
 * the legal key sizes and the block length from it. Lookups go through ulndo, which returns null
 * when wazxu.uisig is false or when the pair is not registered. ycmxq builds an algorithm object
 * through the creator delegate, and the random helpers supply key and IV bytes of the needed
 * length.
 */
namespace lgcpk
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Security.Cryptography;
    using sxovr = Sc7hhph3QAQsb7DEkw.ThCGlYNfZ7QRG3ozuN;

    /* Descriptor of the symmetric algorithm supported by windows. */
    internal class mfgbv
    {
        public const string otaom = "{0} - Invalid key length: {1} bits.";

        /// <summary>
        /// This stays null when wazxu.uisig is false; ulndo checks the same flag before reading it.
        /// </summary>
        private static readonly Dictionary<string, mfgbv> _descriptors;
        private readonly System.Func<mfgbv, dadjw> _creator;
        private readonly string _chainMode;
        /// <summary>
        /// The expanded key sizes in bits, kept sorted so djbuw can binary-search them and lebyk
        /// can take the first entry.
        /// </summary>
        private System.Collections.Generic.List<int> _keySizeList;
        /// <summary>
        /// Although lazy, the handle is opened during construction, because InitKeySizes and
        /// InitBlockSizes both read enhbt.
        /// </summary>
        private readonly System.Lazy<robvg> _algorithmHandle;
        private System.Nullable<System.Security.Cryptography.CipherMode> _cipherMode;
        private System.Security.Cryptography.KeySizes[] _legalKeySizes;
        private int _blockLength;
        private System.Security.Cryptography.KeySizes[] _legalBlockSizes;
        private uicze _algorithmName;

        #region Ctor's

        static mfgbv()
        {
            // When this flag is false, no descriptors are built and every lookup returns null.
            if (wazxu.uisig == false)
                return;

            // Each entry is stored under the string _entryName builds, which is the same string
            // ulndo builds at lookup time: the algorithm's ertxq text followed by the mode name,
            // with CipherMode.CBC contributing "CBC".
            _descriptors = new Dictionary<string, mfgbv>()
            {
                {
                    _entryName(uicze.xjhun, CipherMode.CBC.ToString()),
                    new mfgbv(uicze.xjhun, CipherMode.CBC, descriptor => new txloz(descriptor))
                },
                {
                    _entryName(uicze.xjhun, CipherMode.ECB.ToString()),
                    new mfgbv(uicze.xjhun, CipherMode.ECB, descriptor => new lngmi(descriptor))
                },
                {
                    _entryName(uicze.xjhun, "TripleDesInPos"),
                    new mfgbv(uicze.xjhun, "TripleDesInPos", descriptor => new ixxed(descriptor))
                },
            };
        }

        /// <summary>
        /// Runs the string constructor with the chain mode from oaokt.lgdns, then records the
        /// CipherMode that the string constructor left null.
        /// </summary>
        internal mfgbv(uicze algName, CipherMode cipherMode, System.Func<mfgbv, dadjw> creator)
            : this(algName, oaokt.lgdns(cipherMode), creator)
        {
            this.uresi = new System.Nullable<System.Security.Cryptography.CipherMode>(cipherMode);
        }

        /// <summary>
        /// Used directly for modes that have no CipherMode value, such as the entry registered as
        /// TripleDesInPos; uresi stays null for those.
        /// </summary>
        internal mfgbv(uicze algName, string chainMode, System.Func<mfgbv, dadjw> creator)
        {
            if (algName == (uicze)null)
                throw new ArgumentNullException(nameof(algName));
            if (string.IsNullOrEmpty(chainMode))
                throw new ArgumentException("Value cannot be null or empty.");
            if (creator is null)
                throw new System.ArgumentNullException(nameof(creator));

            this._creator = creator;
            this._chainMode = chainMode;
            this.bquou = algName;

            this.uresi = default;

            // OpenAlgorithm runs the first time enhbt is read.
            this._algorithmHandle = new System.Lazy<robvg>(this.CreateAlgorithmHandle);
            // Both initialisation steps read the algorithm handle, so creating the Lazy must come
            // first.
            this.InitKeySizes();
            this.InitBlockSizes();
        }

        #endregion

        #region Public members

        public System.Nullable<System.Security.Cryptography.CipherMode> uresi
        {
            get => this._cipherMode;
            private set => this._cipherMode = value;
        }
        public System.Security.Cryptography.KeySizes[] nkehe
        {
            get => this._legalKeySizes;
            private set => this._legalKeySizes = value;
        }
        public int begda
        {
            get => this._blockLength;
            private set => this._blockLength = value;
        }
        public System.Security.Cryptography.KeySizes[] ibqxb
        {
            get => this._legalBlockSizes;
            private set => this._legalBlockSizes = value;
        }
        internal uicze bquou
        {
            get => this._algorithmName;
            private set => this._algorithmName = value;
        }
        internal robvg enhbt
        {
            get => this._algorithmHandle.Value;
        }

        #endregion

        #region Static methods

        /// <summary>
        /// Looks up the descriptor for the given algorithm name and
        /// <see cref="CipherMode"/>.
        /// </summary>
        /// <param name="algorithmName">Name of the cryptographic algorithm.</param>
        /// <param name="cipherMode">Cipher mode.</param>
        public static mfgbv fqlwg(string algorithmName, CipherMode cipherMode)
        {
            // The enum name of the mode becomes the chain-mode part of the lookup key.
            return ulndo(new uicze(algorithmName), cipherMode.ToString());
        }

        /// <summary>
        /// Looks up the descriptor for the given algorithm name and
        /// chaining mode given as string.
        /// </summary>
        /// <param name="algorithmName">Name of the cryptographic algorithm.</param>
        /// <param name="chainMode">Cipher mode.</param>
        public static mfgbv iiqzu(string algorithmName, string chainMode)
        {
            return ulndo(new uicze(algorithmName), chainMode);
        }

        #endregion

        public virtual dadjw ycmxq()
        {
            // The registered creators each construct a new object for this descriptor.
            return this._creator(this);
        }

        #region Public utilities

        /// <summary>
        /// Returns cryptographically strong random bytes of the specified
        /// <paramref name="length"/>.
        /// </summary>
        /// <param name="length">Requested length.</param>
        /// <returns>Cryptographically strong random bytes.</returns>
        public byte[] fhher(int length)
        {
            // Lengths of zero or less are rejected here; ansfi, kmyfs and pmmhr pass their length
            // on without this check.
            if (length <= 0)
                throw new System.ArgumentOutOfRangeException(nameof(length));

            return this.pmmhr(length);
        }

        /// <summary>
        /// Returns cryptographically strong random bytes of the
        /// <see cref="begda"/> length.
        /// </summary>
        /// <returns>Cryptographically strong random bytes.</returns>
        public byte[] ansfi()
        {
            return this.pmmhr(this.begda);
        }

        /// <summary>
        /// Checks that the given key size (in bits) is legal for the algorithm.
        /// </summary>
        /// <param name="keySize">Key size in bits.</param>
        /// <exception cref="CryptographicException"></exception>
        public void arxuf(int keySize)
        {
            // The message names the algorithm and the rejected size in bits.
            if (this.djbuw(keySize) == false)
                throw new CryptographicException(rizan.ciuel(otaom, new object[] { this.bquou.ertxq, keySize }));
        }

        public bool djbuw(int keySize)
        {
            // BinarySearch returns a non-negative index only on an exact match, so any size not in
            // the expanded list is refused.
            return this._keySizeList.BinarySearch(keySize) > -1;
        }

        /// <summary>
        /// Returns the smallest legal key size for the cryptographic
        /// algorithm.
        /// </summary>
        public int lebyk()
        {
            // Takes the first entry of the sorted list; an empty list would throw here.
            return this._keySizeList[0];
        }

        public byte[] kmyfs(int length)
        {
            return this.pmmhr(length);
        }

        public byte[] pmmhr(int length)
        {
            // All the random-byte helpers end here, in wazxu.achcn.
            return wazxu.achcn(length);
        }

        #endregion

        #region Internal utilities

        internal static mfgbv pador(uicze algorithmName, System.Security.Cryptography.CipherMode cipherMode)
        {
            return ulndo(algorithmName, cipherMode.ToString());
        }

        /// <param name="chainMode">Defined in CipherMode enummeration.</param>
        internal static mfgbv ulndo(uicze algorithmName, string chainMode)
        {
            if (algorithmName == (uicze)null)
                throw new ArgumentNullException(nameof(algorithmName));

            // The flag is checked before the dictionary is read, because the static constructor
            // leaves the dictionary null in this case.
            if (wazxu.uisig == false)
                return null;

            string key = _entryName(algorithmName, chainMode);
            // An unknown pair gives null rather than an exception; eqyqk's constructor turns that
            // null into an ArgumentException.
            _descriptors.TryGetValue(key, out var descriptor);
            return descriptor;
        }

        #endregion

        /// <summary>
        /// Opens the given algorithm and sets its chaining mode.
        /// </summary>
        private robvg OpenAlgorithm()
        {
            // The handle is created from the algorithm name, then the chaining mode is set as
            // UTF-16 bytes through BCryptSetProperty, with the status checked by dytol.
            robvg algorithmHandle = new robvg(bquou);
            var bytes = System.Text.Encoding.Unicode.GetBytes(_chainMode);
            sxovr.dytol(
                sxovr.BCryptSetProperty(algorithmHandle,
                                        sxovr.BCRYPT_CHAINING_MODE,
                                        bytes,
                                        bytes.Length,
                                        0));

            return algorithmHandle;
        }

        static private string _entryName(uicze algorithmName, string chainMode)
        {
            // The two parts are joined directly with no separator.
            return algorithmName.ertxq + chainMode;
        }

        private void InitBlockSizes()
        {
            // The block length is the BCRYPT_BLOCK_LENGTH value read from the handle; it becomes a
            // single KeySizes with equal minimum and maximum and skip 0, so it is the only legal
            // block size.
            this.begda = oaokt.sqkuh(sxovr.BCRYPT_BLOCK_LENGTH, this.enhbt);
            this.ibqxb = new[]
            {
                new KeySizes(this.begda, this.begda, 0)
            };
        }

        /// <summary>
        /// Initializes the legal key sizes and the sorted list
        /// of key sizes (in bits).
        /// </summary>
        private void InitKeySizes()
        {
            this.nkehe = this.GetLegalKeySizes();
            // The expanded sizes are sorted before use, because djbuw's binary search and lebyk's
            // first-entry read both need ascending order.
            this._keySizeList = vdxii.oxylt(this.nkehe).ToList();
            this._keySizeList.Sort();
        }

        private KeySizes[] GetLegalKeySizes()
        {
            return oaokt.khsyq(this.enhbt);
        }

        private robvg CreateAlgorithmHandle()
        {
            return this.OpenAlgorithm();
        }
    }
}
