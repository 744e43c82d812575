/*
 * Runs BCrypt encryption or decryption for a transform; the struct type argument T0 supplies the
 * native call through its mfuxg method. Block calls go straight to _transform. Final calls first
 * ask the same native call for the output size by passing no output buffer, allocate an array of
 * exactly that size, then transform into it. The key handle, the IV and the choice of output
 * target come from the inmhq base.
 */
namespace lgcpk
{
    using System;
    using System.Runtime.CompilerServices;
    using sxovr = Sc7hhph3QAQsb7DEkw.ThCGlYNfZ7QRG3ozuN;

    internal class hmihn<T0> : inmhq
        where T0 : struct, sxovr.kznop
    {
        public hmihn(ezpwr bCryptTransformParams)
            : base(bCryptTransformParams)
        {
        }

        protected override int gcltk(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
        {
            return _transform(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
        }

        /// <exception cref="CryptographicException"/>
        protected override byte[] ksicn(byte[] inputBuffer, int inputOffset, int inputCount)
        {
            // The array length comes from a size-only call, so the result holds exactly what the
            // second call writes.
            byte[] result = new byte[this._calculateLength(inputBuffer, inputOffset, inputCount)];
            this._transform(inputBuffer, inputOffset, inputCount, result, 0);

            return result;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private int _getIVLength()
        {
            // A null IV is passed along with length 0.
            if (this.kxgne is null)
                return 0;

            return this.kxgne.Length;
        }

        /// <exception cref="CryptographicException"/>
        private int _calculateLength(byte[] inputBuffer, int inputOffset, int inputCount)
        {
            var transformParams = new mrqfw(inputBuffer, inputOffset, inputCount);
            try
            {
                var transformer = new T0();
                // Passing IntPtr.Zero with length 0 as the output makes this call only report the
                // needed size; the flags are 0, so BCrypt is not asked to pad.
                sxovr.dytol(transformer.mfuxg(
                    this.mkkxa,
                    transformParams.igzwo(),
                    transformParams.hluol,
                    oaokt.juhtk,
                    this.kxgne,
                    _getIVLength(),
                    IntPtr.Zero,
                    0,
                    out var result,
                    0));

                return result;
            }
            finally
            {
                // This runs even when dytol throws, so the input wrapper is always released.
                transformParams.yisit();
            }
        }

        private int _transform(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
        {
            // When this check on the two buffers holds, nothing is transformed and 0 is returned.
            if (fmcac.lysbd(inputBuffer, outputBuffer))
                return 0;

            // When both buffers are the same array, the target may be the base class's scratch
            // array at offset 0 instead of outputBuffer.
            qbiyo<byte> target = this.habbm(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
            byte[] output = target.woacm;
            int offset = target.dxceo;

            {
                var transformParams = new mrqfw(inputBuffer, inputOffset, inputCount);
                var oParameters = new mrqfw(output, offset);

                try
                {
                    var transformer = new T0();

                    // The same IV array is passed on every call, and BCrypt updates the IV buffer
                    // in place, so chaining state carries from one block call to the next.
                    sxovr.dytol(transformer.mfuxg(
                        this.mkkxa,
                        transformParams.igzwo(),
                        transformParams.hluol,
                        oaokt.juhtk,
                        this.kxgne,
                        _getIVLength(),
                        oParameters.igzwo(),
                        oParameters.hluol,
                        out var resultSize,
                        0));

                    // This copy happens only when a scratch buffer was used. It copies only the
                    // bytes produced, since the scratch array may be longer.
                    if (ReferenceEquals(output, outputBuffer) == false)
                        Array.Copy(output, offset, outputBuffer, outputOffset, resultSize);

                    return resultSize;
                }
                finally
                {
                    // Both wrappers are released whether or not the native call failed.
                    transformParams.yisit();
                    oParameters.yisit();
                }
            }
        }
    }
}
