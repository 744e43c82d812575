namespace lgcpk
{
    using System;

    internal class ezpwr
    {
        #region Public properties

        /// <summary>
        /// Gets the algorithm handle used in transform.
        /// </summary>
        public robvg zljka
        {
            get => this._algorithmHandle;
            private set => this._algorithmHandle = value;
        }

        /// <summary>
        /// Gets a mode to be applied on a input buffer.
        /// </summary>
        public zhirc ijhdb
        {
            get => this._transformMode;
            private set => this._transformMode = value;
        }

        /// <summary>
        /// Gets array of the symmetric encryption key.
        /// </summary>
        public byte[] ttaad
        {
            get => this._key;
            private set => this._key = value;
        }

        /// <summary>
        /// Gets the size of the key <see cref="ttaad"/>.
        /// </summary>
        public int cnkgo
        {
            get => this._keySize;
            private set => this._keySize = value;
        }

        /// <summary>
        /// Gets block size.
        /// </summary>
        public int? njcrl
        {
            get => this._blockSize;
            set => this._blockSize = value;
        }

        /// <summary>
        /// Gets initialization vector (IV) bytes.
        /// </summary>
        public byte[] waogt
        {
            get => this._iv;
            private set => this._iv = value;
        }
        private robvg _algorithmHandle;
        private zhirc _transformMode;
        private byte[] _key;
        private int _keySize;
        private System.Nullable<int> _blockSize;
        private byte[] _iv;

        #endregion

        #region Ctor's

        public ezpwr(robvg algorithmHandle, zhirc transformMode, byte[] key, int keySize, byte[] iv, System.Nullable<int> blockSize)
        {
            // Only the two known transform modes are accepted.
            if (transformMode != zhirc.zfbkc && transformMode != zhirc.qhugf)
                throw new ArgumentException(nameof(transformMode));
            if (algorithmHandle == null)
                throw new ArgumentNullException(nameof(algorithmHandle));
            if (key == null)
                throw new ArgumentNullException(nameof(key));
            // The key size is not checked against key.Length.
            if (keySize <= 0)
                throw new ArgumentOutOfRangeException(nameof(keySize));

            this.zljka = algorithmHandle;
            this.ijhdb = transformMode;
            // The key and the IV are stored through eqqbi.gxhlt rather than as the caller's
            // arrays. A null IV stays null.
            this.ttaad = eqqbi.gxhlt(key);
            this.cnkgo = keySize;
            this.njcrl = blockSize;
            this.waogt = iv == null ? null : eqqbi.gxhlt(iv);
        }

        #endregion
    }
}
