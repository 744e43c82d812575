namespace lgcpk
{
    using System;
    using System.Security.Cryptography;

    using sxovr = Sc7hhph3QAQsb7DEkw.ThCGlYNfZ7QRG3ozuN;

    /// <summary>
    /// A base class for symmetric cryptographic algorithms operating through BCrypt API.
    /// </summary>
    internal abstract class eqyqk : dadjw
    {
        #region Fields

        private readonly mfgbv _descriptor;

        private byte[] _iv, _key;
        private int _keySize;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates an instance using the specified
        /// algorithm name <see cref="uicze"/> and given <see cref="CipherMode"/>.
        /// </summary>
        /// <param name="algName">An algorithm name.</param>
        /// <param name="cipherMode">A cipher mode for symmetric algorithm.</param>
        /// <exception cref="ArgumentNullException">The <paramref name="algName"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentException">The <paramref name="cipherMode"/> is not supported.</exception>
        internal eqyqk(uicze algName, CipherMode cipherMode)
        {
            if (algName == (uicze)null)
                throw new ArgumentNullException(nameof(algName));

            // A null here means the pair is not registered, or the platform check in the
            // descriptor failed.
            this._descriptor = mfgbv.pador(algName, cipherMode);

            if (this._descriptor is null)
                throw new ArgumentException("gnbzltcph");

            this._init();
        }

        internal eqyqk(mfgbv bCryptSymmetricAlgorithmDescriptor)
        {
            if (bCryptSymmetricAlgorithmDescriptor == null)
                throw new ArgumentNullException(nameof(bCryptSymmetricAlgorithmDescriptor));

            this._descriptor = bCryptSymmetricAlgorithmDescriptor;
            this._init();
        }

        #endregion

        #region Match SymmetricAlgorithm

        public virtual KeySizes[] xfdhp
        {
            get
            {
                return this._descriptor.ibqxb;
            }
        }

        public virtual mfgbv eumgt
        {
            get
            {
                return this._descriptor;
            }
        }

        public virtual byte[] zayzk
        {
            get
            {
                this._ensureKey();
                return this._key;
            }

            set
            {
                // The key size is derived from the key's byte length and validated before the key
                // is stored. An illegal length therefore throws and leaves the old key in place. A
                // null key skips the check.
                if (value != null)
                    this.ozfeq = oaokt.eqvzd(value.Length);

                this._key = value;
            }
        }

        public virtual int ozfeq
        {
            get { return this._keySize; }

            set
            {
                // Throws when the size is not legal for the algorithm.
                this._descriptor.arxuf(value);

                this._keySize = value;
            }
        }

        public virtual byte[] kncey
        {
            get
            {
                this._ensureIV();
                return this._iv;
            }
            set
            {
                // A null IV is accepted and later generated on first read. Otherwise the IV must
                // be exactly one block long.
                if (!xwmfl(value))
                    throw new ArgumentOutOfRangeException("bnzniphxyo");

                this._iv = value;
            }
        }

        public virtual KeySizes[] ooscc
        {
            get
            {
                return this._descriptor.nkehe;
            }
        }

        /// <summary>
        /// Creates a decryptor using the current key and IV.
        /// </summary>
        /// <returns>The symmetric cryptographic transformation object.</returns>
        public virtual ICryptoTransform hgfcj()
        {
            // Reading the key and IV properties generates random values when they are unset.
            // Calling this before setting them produces a decryptor with a fresh random key.
            return this.vsnrx(this.zayzk, this.kncey);
        }

        public virtual ICryptoTransform vsnrx(byte[] key, byte[] iv)
        {
            return this.nxfcb(zhirc.qhugf, key, iv);
        }

        /// <summary>
        /// Creates an encryptor using the current key and IV.
        /// </summary>
        /// <returns>The symmetric cryptographic transformation object.</returns>
        public virtual ICryptoTransform okzee()
        {
            return this.guwxi(this.zayzk, this.kncey);
        }

        public virtual ICryptoTransform guwxi(byte[] rgbKey, byte[] rgbIV)
        {
            return this.nxfcb(zhirc.zfbkc, rgbKey, rgbIV);
        }

        /// <summary>
        /// Generates an initialization vector (IV) to use for the algorithm.
        /// </summary>
        public virtual void byjrg()
        {
            this.kncey = this._descriptor.ansfi();
        }

        /// <summary>
        /// Generates a key of the current key size to use for the algorithm.
        /// </summary>
        public virtual void rzwnt()
        {
            // The current key size in bits is converted to a byte length first, because the
            // generator rejects lengths of zero or less.
            this.zayzk = this._descriptor.fhher(oaokt.upycg(this.ozfeq));
        }

        #endregion

        protected virtual bool xwmfl(byte[] iv)
        {
            return iv == null || iv.Length == this._descriptor.begda;
        }

        /// <summary>
        /// Creates a transform object to perform the cryptographic transformation.
        /// </summary>
        /// <returns>A transform object to perform the cryptographic transformation.</returns>
        internal virtual ICryptoTransform nxfcb(zhirc mode, byte[] key, byte[] iv)
        {
            // The key length is passed as key.Length from the supplied array, not as the
            // configured key size, so a caller-supplied key may differ from the ozfeq value.
            ezpwr transformParams = new ezpwr(this._descriptor.enhbt,
                                              mode,
                                              key,
                                              key.Length,
                                              iv,
                                              this._descriptor.begda);

            // Any mode other than zfbkc selects the decrypt transformer type.
            return mode != zhirc.zfbkc ? (ICryptoTransform)new hmihn<sxovr.tibds>(transformParams) : new hmihn<sxovr.xrdrk>(transformParams);
        }

        private void _init()
        {
            // The default key size is the smallest legal one, taken from the sorted list.
            this._keySize = this._descriptor.lebyk();
        }

        private void _ensureKey()
        {
            if (this._key == null)
                this.rzwnt();
        }

        private void _ensureIV()
        {
            if (this._iv == null)
                this.byjrg();
        }
    }
}
