/*
 * Abstract base for ChaCha20 ciphers that holds the shared size and state constants, tracks
 * disposal, checks arguments and builds a concrete cipher from a ChaCha20ImplementationType.
 * Callers obtain an instance through Create, or use Process and CreatePoly1305Key, which create,
 * use and dispose a cipher in one call. Subclasses supply Transform, GeneratePoly1305KeyCore and
 * ResetNonceCore. The public wrappers check buffer sizes before delegating, and the protected
 * validators and ThrowIfDisposed are available to subclasses.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using ChaCha20Avx2 = Rebex.Security.Cryptography.ChaCha.ChaCha20Avx2;
using ChaCha20AdvSimd = Rebex.Security.Cryptography.ChaCha.ChaCha20AdvSimd;
using kvlrm = przdo.nlgdm;
using ChaCha20ImplementationType = Rebex.Security.Cryptography.Symmetric.ChaCha20ImplementationType;

namespace wjmaq
{
    /// <summary>
    /// ChaCha20 helper which is a stream cipher and can be used for encryption and decryption.
    /// This implementation follows the RFC 7539 (ChaCha20 and Poly1305 for IETF Protocols).
    /// </summary>
    internal abstract class ChaCha20 : IDisposable
    {

        #region Constants

        /// <summary>
        /// Sizes are paired in bytes and 32-bit words: 32 bytes is 8 words, 12 bytes is 3 words,
        /// and the 16-word state is 64 bytes, the same as one keystream block.
        /// </summary>
        public const int KeySizeInBytes = 32;
        public const int KeySizeInWords = 8;
        public const int NonceSizeInBytes = 12;
        public const int NonceSizeInWords = 3;
        public const int StateSizeInWords = 16;
        public const int BlockSizeInBytes = 64;
        public const int BlockSizeInWords = 16;
        public const int StateSizeInBytes = 64;

        // ChaCha state constants
        public const uint Sigma0 = 0x61707865; // 'expa'
        public const uint Sigma1 = 0x3320646E; // 'nd 3'
        public const uint Sigma2 = 0x79622D32; // '2-by'
        public const uint Sigma3 = 0x6B206574; // 'te k'

        public const string Avx2NotSupportedMessage =
            "Unable to create ChaCha20 cipher. " +
            "Avx2 intrinsics are not supported on this platform.";

        public const string AdvSimdNotSupportedMessage =
            "Unable to create ChaCha20 cipher. " +
            "Arm AdvSimd intrinsics are not supported on this platform.";

        public const string InvalidKeyLengthMessage = "Key must have 32 bytes.";
        public const string InvalidNonceLengthMessage = "Nonce must have 12 bytes.";

        public const string FipsNotSupportedMessage = "Algorithm not supported in FIPS-compliant mode.";
        #endregion

        /// <summary>
        /// Set only by Dispose after Dispose(true) returns, and read by ThrowIfDisposed.
        /// </summary>
        private bool disposed;



        #region Constructors

        protected ChaCha20()
        {
            disposed = false;
        }

        #endregion

        /// <summary>
        /// Input and output block sizes are both 64 in the base class. Subclasses may override
        /// either one.
        /// </summary>
        public virtual int InputBlockSize
        {
            get { return BlockSizeInBytes; }
        }

        public virtual int OutputBlockSize
        {
            get { return BlockSizeInBytes; }
        }



        #region Methods

        public abstract int Transform(byte[] input, int inputOffset, int inputCount,
    byte[] output, int outputOffset);

        /// <summary>
        /// Writes into a fresh 32-byte buffer using counter 0, so the result depends only on the
        /// key and nonce the cipher was created with.
        /// </summary>
        public byte[] GeneratePoly1305Key()
        {
            var processedBytes = new byte[KeySizeInBytes];

            GeneratePoly1305Key(processedBytes, IntPtr.Zero);

            return processedBytes;
        }

        public void GeneratePoly1305Key(Span<byte> result, nint counter)
        {
            // Only a span of exactly 32 bytes passes. Any other length throws before the core
            // method runs, so overrides can rely on that length.
            if (result.Length != KeySizeInBytes)
            {
                throw new ArgumentException(az.bp(660));
            }
            GeneratePoly1305KeyCore(result, counter);
        }

        protected abstract void GeneratePoly1305KeyCore(Span<byte> result, nint counter);

        /// <summary>
        /// Checks null first and then requires exactly 12 bytes. startIndex is not checked here and
        /// is passed unchanged to ResetNonceCore.
        /// </summary>
        public void ResetNonce(byte[] copy, int startIndex)
        {
            if (copy == null)
            {
                throw new ArgumentNullException(az.bp(46630));
            }
            if (copy.Length != NonceSizeInBytes)
            {
                throw new ArgumentException(az.bp(46630));
            }

            ResetNonceCore(copy, startIndex);
        }

        protected abstract void ResetNonceCore(byte[] copy, int startIndex);

        /// <summary>
        /// A second call returns at once. Dispose(true) runs before the flag is set, so if an
        /// override throws, the flag stays false and a later call runs Dispose(true) again.
        /// </summary>
        public void Dispose()
        {
            if (disposed)
            {
                return;
            }
            Dispose(true);
            disposed = true;
        }

        /// <summary>
        /// Empty in the base class. Subclasses override it to release what they hold.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }



        /// <summary>
        /// The output array has the same length as the input, and the whole input is transformed in
        /// one call starting at offset 0. The using block disposes the cipher even if Transform
        /// throws.
        /// </summary>
        public static byte[] Process(byte[] key, int counter, byte[] nonce,
    byte[] input, ChaCha20ImplementationType acceleration = ChaCha20ImplementationType.Unspecified)
        {
            byte[] output = new byte[input.Length];
            using (var cipher = Create(key, nonce,
                counter, acceleration))
            {
                cipher.Transform(input, 0, input.Length, output, 0);
            }

            return output;
        }
        /// <summary>
        /// Builds the cipher with counter 0 and returns the 32 bytes from GeneratePoly1305Key.
        /// </summary>
        public static byte[] CreatePoly1305Key(byte[] key, byte[] nonce,
            ChaCha20ImplementationType acceleration = ChaCha20ImplementationType.Unspecified)
        {
            using (var cipher = Create(key, nonce,
                                          0, acceleration))
            {
                return cipher.GeneratePoly1305Key();
            }
        }

        /// <summary>
        /// Creates a cipher using either the reference (portable) implementation or a hardware-accelerated one.
        /// The automatic mode picks an accelerated implementation when the platform supports it.
        /// </summary>
        /// <param name="key">key of ChaCha20</param>
        /// <param name="nonce">nonce of ChaCha20</param>
        /// <param name="counter">starting value of counter in ChaCha20</param>
        /// <param name="acceleration">acceleration to be used</param>
        /// <returns></returns>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static ChaCha20 Create(byte[] key, byte[] nonce, int counter,
    ChaCha20ImplementationType acceleration = ChaCha20ImplementationType.Unspecified)
        {
            // With Unspecified the choice falls back step by step. When qdmku.hdvsm is true,
            // ChaCha20Avx2 is returned. Otherwise, when qdmku.srhik is true on a little-endian
            // platform, ChaCha20AdvSimd is returned. In every remaining case the result is vonqg.
            switch (acceleration)
            {
                case ChaCha20ImplementationType.Unspecified:
                    if (qdmku.hdvsm)
                    {
                        return new ChaCha20Avx2(key, nonce, counter);
                    }
                    if (qdmku.srhik)
                    {
                        if (BitConverter.IsLittleEndian)
                        {
                            return new ChaCha20AdvSimd(key, nonce, counter);
                        }
                        // qdmku.srhik is true but the platform is big-endian, so ChaCha20AdvSimd
                        // is skipped.
                        return new vonqg(key, nonce, counter);
                    }
                    return new vonqg(key, nonce, counter);
                case ChaCha20ImplementationType.Managed:
                    return new vonqg(key, nonce, counter);
                // An explicit Avx2 or Arm request never falls back to vonqg. It throws
                // CryptographicException when its condition fails.
                case ChaCha20ImplementationType.Avx2:
                    if (qdmku.hdvsm)
                    {
                        return new ChaCha20Avx2(key, nonce, counter);
                    }
                    throw new CryptographicException(az.bp(649));
                case ChaCha20ImplementationType.Arm:
                    if (!qdmku.srhik)
                    {
                        throw new CryptographicException(az.bp(883));
                    }
                    // Arm needs both qdmku.srhik and a little-endian platform. Both failures throw
                    // with the same argument.
                    if (BitConverter.IsLittleEndian)
                    {
                        return new ChaCha20AdvSimd(key, nonce, counter);
                    }
                    throw new CryptographicException(az.bp(883));
                // Any value outside the four handled members is rejected, including an undefined
                // number cast to ChaCha20ImplementationType.
                default:
                    throw new ArgumentOutOfRangeException(az.bp(982));
            }
        }




        /// <summary>
        /// Because of Conditional("DEBUG"), calls to this method are removed when the calling code
        /// is compiled without the DEBUG symbol. In that case nothing checks whether the object has
        /// been disposed.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        protected void ThrowIfDisposed()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(az.bp(963));
            }
        }


        /// <summary>
        /// The checks run in order: null key, null nonce, key length, nonce length, then
        /// kvlrm.xmtxv. A bad argument is reported as an argument exception even when xmtxv is
        /// true.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.AggressiveInlining)]
        protected static void ValidateKeyAndNonce(byte[] key, byte[] nonce)
        {
            if (key == null)
            {
                throw new ArgumentNullException(az.bp(46507));
            }

            if (nonce == null)
            {
                throw new ArgumentNullException(az.bp(46630));
            }

            if (key.Length != KeySizeInBytes)
            {
                throw new ArgumentException(az.bp(46507),
                    az.bp(496));
            }

            if (nonce.Length != NonceSizeInBytes)
            {
                throw new ArgumentException(az.bp(46630),
                    az.bp(408));
            }
            // Runs only after both arrays pass the null and length checks. When it is true,
            // creation fails with CryptographicException.
            if (kvlrm.xmtxv)
            {
                throw new CryptographicException(az.bp(56704));
            }
        }

        /// <summary>
        /// Input, offset and count go to kvnna.fxqpe. The output array goes to kvnna.yjvlh with
        /// inputCount as its length, because the output is sized by the number of input bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.AggressiveInlining)]
        protected static void ValidateTransformArguments(byte[] input,
    int inputOffset, int inputCount, byte[] output, int outputOffset)
        {
            kvnna.fxqpe(input, az.bp(1005),
                inputOffset, az.bp(609), inputCount, az.bp(993));
            kvnna.yjvlh(output, outputOffset, inputCount);
        }
        #endregion
    }
}
