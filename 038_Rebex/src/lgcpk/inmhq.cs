/*
 * Base for ICryptoTransform objects backed by BCrypt. The constructor takes everything from an
 * ezpwr: it picks BCryptEncrypt or BCryptDecrypt by mode, fixes the block size and creates the
 * BCrypt key handle at once, so a rejected key fails at construction. TransformBlock and
 * TransformFinalBlock validate their arguments and then hand off to the abstract gcltk and ksicn
 * that subclasses implement. habbm lets subclasses choose where output goes when input and output
 * share one array, and Dispose releases the key handle once.
 */
namespace lgcpk
{
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;

    using sxovr = Sc7hhph3QAQsb7DEkw.ThCGlYNfZ7QRG3ozuN;

    internal abstract class inmhq : ICryptoTransform, IDisposable
    {
        #region Fields

        private readonly robvg _algorithmHandle;
        /// <summary>
        /// Bound to BCryptEncrypt for the zfbkc mode and to BCryptDecrypt for any other mode the
        /// parameters allow.
        /// </summary>
        private readonly sxovr.jxmvb _transformFunction;
        private readonly byte[] _key;
        private readonly int _keySize;
        private readonly zhirc _mode;
        private bool _disposed;
        private int _inputBlockSize;
        /// <summary>
        /// This array can be replaced through kxgne, and subclasses pass it to BCrypt on each call.
        /// </summary>
        private byte[] _iv;
        private sxovr.hvpyn _keyHandle;
        private int _outputBlockSize;
        /// <summary>
        /// A scratch array reused across calls by _getOutputBuffer; it is only ever replaced by a
        /// larger one.
        /// </summary>
        private byte[] _outputBuffer;

        #endregion

        #region Properties

        public sxovr.jxmvb srfeh
        {
            get => this._transformFunction;
        }
        public byte[] incen
        {
            get => this._key;
        }
        public int tngkg
        {
            get => this._keySize;
        }
        public byte[] kxgne
        {
            get => this._iv;
            set => this._iv = value;
        }
        public sxovr.hvpyn mkkxa
        {
            get => this._keyHandle;
        }
        public zhirc lntws
        {
            get => this._mode;
        }

        public int InputBlockSize
        {
            get => this._inputBlockSize;
            private set => this._inputBlockSize = value;
        }

        public int OutputBlockSize
        {
            get => this._outputBlockSize;
            private set => this._outputBlockSize = value;
        }

        /// <summary>
        /// Both report true, so callers may pass several blocks at once and reuse one instance.
        /// </summary>
        public bool CanTransformMultipleBlocks => true;

        public bool CanReuseTransform => true;

        protected robvg luvms { get => this._algorithmHandle; }

        #endregion

        #region Ctor's

        protected inmhq(ezpwr bCryptTransformParams)
        {
            if (bCryptTransformParams == null)
                throw new ArgumentNullException(nameof(bCryptTransformParams));

            // Any mode other than zfbkc gets BCryptDecrypt; the ezpwr constructor already rejects
            // modes other than zfbkc and qhugf.
            this._transformFunction = bCryptTransformParams.ijhdb == zhirc.zfbkc ? new sxovr.jxmvb(sxovr.BCryptEncrypt) : new sxovr.jxmvb(sxovr.BCryptDecrypt);
            this._mode = bCryptTransformParams.ijhdb;
            this._key = bCryptTransformParams.ttaad;
            this._keySize = bCryptTransformParams.cnkgo;
            this._iv = bCryptTransformParams.waogt;
            this._disposed = false;
            this._algorithmHandle = bCryptTransformParams.zljka;

            // Both steps read luvms, so the algorithm handle must be stored first, as it is above.
            this._calculateInputOutputBlockSize(bCryptTransformParams.njcrl);
            // The key handle is created here, so construction fails with the BCrypt error if the
            // key is rejected.
            this._generateKey();
        }

        #endregion

        #region ICryptoTransform members

        /// <summary></summary>
        /// <returns>Number of bytes actually coppied to <paramref name="outputBuffer"/>.</returns>
        /// <exception cref="CryptographicException"/>
        /// <exception cref="ObjectDisposedException"/>
        public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
        {
            xbclc.wdpbf(inputBuffer, nameof(inputBuffer), inputOffset, nameof(inputOffset), inputCount, nameof(inputCount));

            // Output is checked from outputOffset to the end of the array, because the number of
            // bytes written is not known until the call returns.
            xbclc.mrmtt(
                outputBuffer,
                outputOffset,
                outputBuffer.Length - outputOffset);

            return this.gcltk(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
        }

        /// <summary></summary>
        /// <exception cref="CryptographicException"/>
        /// <exception cref="ObjectDisposedException"/>
        public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
        {
            xbclc.wdpbf(inputBuffer, nameof(inputBuffer), inputOffset, nameof(inputOffset), inputCount, nameof(inputCount));

            return this.ksicn(inputBuffer, inputOffset, inputCount);
        }

        #endregion

        #region IDisposable members

        public void Dispose()
        {
            if (this._disposed)
                return;

            // The flag is set only after xhimq returns, so if xhimq throws, Dispose can be called
            // again.
            this.xhimq(true);
            this._disposed = true;
        }

        public bool srofo() => this.lntws == zhirc.qhugf;
        public bool slwvj() => this.lntws == zhirc.zfbkc;

        #endregion

        protected abstract int gcltk(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset);

        /// <exception cref="CryptographicException"/>
        protected abstract byte[] ksicn(byte[] inputBuffer, int inputOffset, int inputCount);

        protected virtual void xhimq(bool disposing)
        {
            // The key handle is disposed only when disposing is true; with false nothing is
            // released here.
            if (ReferenceEquals(null, this._keyHandle) == false && true == disposing)
                this._keyHandle.Dispose();
        }

        /// <summary>
        /// The Conditional attribute means calls to this check are compiled only into DEBUG builds.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        protected void iizrx()
        {
            if (this._disposed)
                throw new ObjectDisposedException(this.GetType().FullName);
        }

        protected qbiyo<byte> habbm(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
        {
            // Different arrays cannot overlap, so output goes straight to the caller's buffer.
            if (ReferenceEquals(inputBuffer, outputBuffer) == false)
                return vmffz.kaemh<byte>(outputBuffer, outputOffset);

            // For the same array, tjjyn decides from the offsets and count whether to use the
            // scratch buffer at offset 0; otherwise output stays in place at outputOffset.
            bool samePoutput = oaokt.tjjyn(inputOffset, inputCount, outputOffset);

            byte[] output = samePoutput ? this._getOutputBuffer(inputCount) : outputBuffer;
            int offset = samePoutput ? 0 : outputOffset;

            return vmffz.kaemh<byte>(output, offset);
        }

        private void _calculateInputOutputBlockSize(System.Nullable<int> blockSize)
        {
            // A given block size is used when present; otherwise BCRYPT_BLOCK_LENGTH is read from
            // the algorithm handle. Input and output block sizes are always equal.
            this.InputBlockSize = this.OutputBlockSize =
                blockSize != null
                ? (int)blockSize
                : oaokt.sqkuh(sxovr.BCRYPT_BLOCK_LENGTH, this.luvms);
        }

        private void _generateKey()
        {
            // When keyObject is not null, Item1 is the key-object buffer and Item2 its size; when
            // it is null, oaokt.juhtk and a size of 0 are passed instead.
            var keyObject = oaokt.pewjn(this.luvms);
            try
            {
                sxovr.dytol(sxovr.BCryptGenerateSymmetricKey(this.luvms,
                                                             out this._keyHandle,
                                                             keyObject == null ? oaokt.juhtk : keyObject.Item1,
                                                             keyObject == null ? 0 : keyObject.Item2,
                                                             this.incen,
                                                             this.tngkg,
                                                             0));
                // The buffer is attached to the key handle only after BCryptGenerateSymmetricKey
                // succeeds.
                if (keyObject != null)
                    this._keyHandle.mqjfe(keyObject.Item1);
            }
            finally
            {
                // The local buffer reference is disposed whether or not key generation succeeded.
                if (keyObject != null)
                    keyObject.Item1.Dispose();
            }
        }

        private byte[] _getOutputBuffer(int size)
        {
            // For example, a request for 32 bytes allocates 32, a later request for 16 reuses that
            // array, and a request for 64 replaces it.
            if (this._outputBuffer is null || this._outputBuffer.Length < size)
                this._outputBuffer = new byte[size];

            return this._outputBuffer;
        }
    }
}
