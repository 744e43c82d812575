using System;
using System.Buffers;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using Rebex.Security.Cryptography;
using static System.Runtime.Intrinsics.Vector128;
using static System.Runtime.Intrinsics.Vector128<uint>;

namespace Rebex.Security.Cryptography.ChaCha
{
    /// <summary>
    /// Pure C#, SIMD-accelerated implementation of the ChaCha20 cipher with 128-bit vectors.
    /// </summary>
    internal class ChaCha20AdvSimd : ChaCha20Transform
    {
        /// <summary>
        /// Size in bytes of one Vector128&lt;uint&gt;; four of them make one 64-byte ChaCha block.
        /// </summary>
        private const int VectorSize = 16;
        private const int VectorsPerBlock = 4;
        /// <summary>
        /// Masks a length down to its tail past whole 64-byte blocks, e.g. 150 &amp; 63 = 22 bytes
        /// left after two full blocks.
        /// </summary>
        private const int BlockMask = 64-1;
        private const int VectorsPerStep = 4;

        /// <summary>
        /// ExtractVector128 rotation amounts: row b moves by one 32-bit lane, c by two, d by three,
        /// so columns turn into diagonals.
        /// </summary>
        private const byte DiagonalizeB = 1;
        private const byte DiagonalizeC = 2;
        private const byte DiagonalizeD = 3;

        /// <summary>
        /// These amounts undo the diagonal rotation: 1+3 and 3+1 lanes make four, a full turn, and
        /// 2+2 does the same for row c.
        /// </summary>
        private const byte UndiagonalizeB = 3;
        private const byte UndiagonalizeC= 2;
        private const byte UndiagonalizeD = 1;

        private Vector128<uint> _constants;
        private Vector128<uint> _key0;
        private Vector128<uint> _key1;
        private Vector128<uint> _counterNonce;
        private uint _blockCounter;

        // key stream
        private Vector128<uint> _keyStream0;
        private Vector128<uint> _keyStream1;

        // additional key stream for QuarterBlocks
        private Vector128<uint> _keyStream2;
        private Vector128<uint> _keyStream3;

        private readonly byte[] _nonceArray;
        private Memory<byte> _nonceBuffer;

        /// <summary>
        /// Initializes a new instance of <see cref="ChaCha20AdvSimd" />.
        /// </summary>
        /// <param name="key">Cipher key.</param>
        /// <param name="nonce">Cipher nonce.</param>
        /// <param name="blockCounter">Number of blocks already processed.</param>
        /// <exception cref="ArgumentNullException"><paramref name="key"/> or <paramref name="nonce"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentException"><paramref name="key"/> or <paramref name="nonce"/> has invalid length.</exception>
        public ChaCha20AdvSimd(
            byte[] key, byte[] nonce, int blockCounter = 0) : base(key, nonce)
        {
            // Runs before any state is set up, so a failed algorithm check leaves no pooled array
            // rented.
            CryptoHelper.EnsureAlgorithmTesting("ChaCha20");

            // Retrieve an array from the pool.
            _nonceArray = ArrayPool<byte>.Shared.Rent(16);

            // Clear received array, just in case.
            Array.Clear(_nonceArray, 0, _nonceArray.Length);

            // Create first 16 bytes of memory from allocated array.
            _nonceBuffer = _nonceArray.AsMemory(0, 16);

            // Must follow the setup of _nonceBuffer, because the initial state copies the nonce
            // into that buffer.
            _GetInitialState(key, nonce, blockCounter);
        }

        public override int Transform(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
        {
            ValidateTransform(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);

            ReadOnlySpan<byte> inputSpan = inputBuffer.AsSpan(inputOffset, inputCount);
            Span<byte> outputSpan = outputBuffer.AsSpan(outputOffset, inputCount);

            // Tail length is worked out before the vector cast, because the cast drops any bytes
            // that do not fill a whole 16-byte vector.
            int remainingBytes = inputSpan.Length & BlockMask;

            // Reinterpret as SIMD vectors
            ReadOnlySpan<Vector128<uint>> inputSpanVec = MemoryMarshal.Cast<byte, Vector128<uint>>(inputSpan);
            Span<Vector128<uint>> outputSpanVec = MemoryMarshal.Cast<byte, Vector128<uint>>(outputSpan);

            // Transform full blocks (4x 16B)
            for (int i = 0;
                 i < inputSpanVec.Length - VectorsPerStep + 1;
                 i += 4)
            {
                // Each pass uses four vectors (64 bytes, one block), so the step of 4 matches one
                // block and one counter increment.
                _QuarterBlocks(inputSpanVec.Slice(i, 4), outputSpanVec.Slice(i, 4));

                // checked makes the 32-bit counter throw instead of wrapping to zero, which would
                // repeat key stream.
                _blockCounter = checked(_blockCounter + 1);
            }

            // Transform remaining bytes; less than one block (64B)
            if (remainingBytes > 0)
            {
                // Start of the tail in bytes, e.g. 150 - 22 = 128.
                int remainingOffset = inputSpan.Length - remainingBytes;

                ReadOnlySpan<byte> inputSpanRemainingBlock = inputSpan.Slice(remainingOffset);
                Span<byte> outputSpanRemainingBlock = outputSpan.Slice(remainingOffset);

                // Pad byte chunks with zero to match SIMD vector size

                Span<byte> remainerSpan = stackalloc byte[64];
                Span<byte> transformResultSpan = stackalloc byte[64];

                // The tail is copied into a zeroed 64-byte buffer so _QuarterBlocks can always
                // read four whole vectors; only remainingBytes of the result are kept.
                inputSpanRemainingBlock.CopyTo(remainerSpan);

                _QuarterBlocks(
                    MemoryMarshal.Cast<byte, Vector128<uint>>(remainerSpan),
                    MemoryMarshal.Cast<byte, Vector128<uint>>(transformResultSpan));

                // Only the real tail bytes are written out; the key stream for the padding is
                // dropped, and the next call starts on a new block.
                transformResultSpan.Slice(0, remainingBytes).CopyTo(outputSpanRemainingBlock);

                _blockCounter = checked(_blockCounter + 1);
            }

            // All input is always consumed, including a partial final block.
            return inputCount;
        }

        protected override void GetPoly1305OneTimeKey(Span<byte> destinationState, nint dstSize)
        {
            // Generate a key stream block without transforming any data.
            _QuarterBlocks(ReadOnlySpan<Vector128<uint>>.Empty, Span<Vector128<uint>>.Empty, true);

            // The block just used for the Poly1305 key is consumed, so the next data block uses
            // the next counter value.
            _blockCounter = checked(_blockCounter + 1);

            // These two lines copy the first two rows of the key stream block using block copy.
            // They are far more efficient than MemoryMarshal.Cast<Vector128<uint>> and subsequent slice.

            ref byte first256bits    = ref Unsafe.As<Vector128<uint>, byte>(ref _keyStream0);
            ref byte additionalBlock = ref Unsafe.As<Vector128<uint>, byte>(ref _keyStream1);

            ref byte destinationReference = ref destinationState[0];

            // Copies 32 bytes, rows 0 and 1 of the key stream block; destinationState must hold at
            // least 32 bytes, since CopyBlock does no bounds check.
            Unsafe.CopyBlock(ref destinationReference, ref first256bits,    16);
            Unsafe.CopyBlock(ref Unsafe.Add(ref destinationReference, 16), ref additionalBlock, 16);
        }

        protected override void SetEncryptionState(byte[] counterAndNonce, int counterAdj)
        {
            // Clearing first leaves the counter slot (bytes 0 to 3) at zero, so the block counter
            // is added only through _blockCounter.
            _nonceBuffer.Span.Clear();

            // Counter and nonce go after the 4-byte counter slot; the input must fit in the
            // remaining 12 bytes or CopyTo throws.
            counterAndNonce.CopyTo(_nonceBuffer.Slice(4));

            // Reads the 16-byte counter-and-nonce row as one vector; it becomes the fourth row of
            // the state.
            _counterNonce = MemoryMarshal.Cast<byte, Vector128<uint>>(_nonceBuffer.Span)[0];
            // Restarts the block counter from counterAdj.
            _blockCounter = (uint)counterAdj;
        }

        protected override void Dispose(bool disposing)
        {
            // Return memory to the pool.
            if (disposing
                && _nonceArray != null)
            {
                // Clear the memory before returning it.
                Array.Clear(_nonceArray, 0, _nonceArray.Length);
                // The array is cleared before return so nonce bytes do not reach the next renter
                // from the shared pool.
                ArrayPool<byte>.Shared.Return(_nonceArray);
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Processes the block with the hardware accelerated approach based on
        /// 128-bit vectors.
        /// </summary>
        /// <param name="input">Data to process.</param>
        /// <param name="output">Pre-allocated array of <see cref="Vector128{UInt32}"/>, for transform results.</param>
        /// <param name="prepareBlocks">If <see langword="true"/>, only state is initialized,
        /// no output is written.</param>
        /// <remarks>Code used to encrypt/decrypt a block or prepare state for Poly1305.</remarks>
        [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
        void _QuarterBlocks(ReadOnlySpan<Vector128<uint>> input, Span<Vector128<uint>> output, bool prepareBlocks = false)
        {
            // Those are captured for later work, can be
            // considered condensed state for upcoming calculations;
            // they are initial values that are latched
            // based on the initial key and nonce (state) - they are
            // mathematically fixed / immutable.
            Vector128<uint> copy0 = _constants;
            // _key0 and _key1 are rows 1 and 2 of the ChaCha state, holding key bytes 0 to 15 and
            // 16 to 31.
            Vector128<uint> copy1 = _key0;
            Vector128<uint> copy2 = _key1;

            // Only lane 0, the counter word, gets the block number; the nonce lanes stay as they
            // are.
            Vector128<uint> nonceCounter = AdvSimd.Add(_counterNonce, Vector128.Create(_blockCounter, 0, 0, 0));

            // The starting row is kept here, because nonceCounter is overwritten by the rounds and
            // the final addition needs its first value.
            Vector128<uint> copyX3 = nonceCounter;

            // QR - demonstrated in RFC https://datatracker.ietf.org/doc/html/rfc8439#section-2.3.2
            //
            // Quarter round consists of several vector operations applied on 128-bit vectors.
            //
            // There are 4 copies of state:
            // +---+---+---+---+-- ...
            // | 0 | 0 | 0 | 0 |
            // +---+---+---+---+-- ...
            // | 1 | 1 | 1 | 1 |
            // +---+---+---+---+-- ...
            // | 2 | 2 | 2 | 2 |
            // +---+---+---+---+-- ...
            // | 3 | 3 | 3 | 3 | ...
            // +---+---+---+---+-- ...
            //
            // Each element will be modified with the appropriate parts
            // and shuffled using the constant amount of shift
            // 10 times. After the 10th round, resulting state will be XORed
            // with state input, forming the encrypted block.

            // 0  4  8 12
            // 1  5  9 13
            // 2  6 10 14
            // 3  7 11 15 = Original
            //
            // 0  5 10 15
            // 1  6 11 12
            // 2  7  8 13
            // 3  4  9 14 = Diagonal
            for (int i = 0; i < 10; i++)
            {
                // Each call does one column round and one diagonal round, so 10 calls give the 20
                // rounds of ChaCha20.
                _Diagonalize(ref copy0, ref copy1, ref copy2, ref nonceCounter);
            }

            // Last bits of SIMD arithmetics
            _keyStream0 = AdvSimd.Add(_constants, copy0);
            // Adding the starting state back after the rounds gives the key stream block.
            _keyStream1 = AdvSimd.Add(_key0, copy1);
            _keyStream2 = AdvSimd.Add(_key1, copy2);
            _keyStream3 = AdvSimd.Add(nonceCounter, copyX3);

            // No need to XOR for poly_block
            if (prepareBlocks)
            {
                // The key stream stays in the fields for GetPoly1305OneTimeKey, which passes empty
                // spans, so input and output must not be read.
                return;
            }

            //
            // OUTPUT $$16(4xVec128)B = ((input ⊕ Output (register pack), i.e. a whole block)
            //

            output[0] = AdvSimd.Xor(input[0], _keyStream0);
            output[1] = AdvSimd.Xor(input[1], _keyStream1);
            output[2] = AdvSimd.Xor(input[2], _keyStream2);
            output[3] = AdvSimd.Xor(input[3], _keyStream3);
        }

        /// <summary>
        /// A single full bitwise round for internal state and pre-transform state combined.
        /// </summary>
        /// <param name="a0">Vector alpha from ChaCha cipher implementation.</param>
        /// <param name="b0">Vector beta from ChaCha cipher implementation.</param>
        /// <param name="c0">Vector gamma from ChaCha cipher implementation.</param>
        /// <param name="d0">Vector delta from ChaCha cipher implementation.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
        void _Diagonalize(ref Vector128<uint> a0, ref Vector128<uint> b0, ref Vector128<uint> c0, ref Vector128<uint> d0)
        {
            // Column round: lane i of a, b, c and d forms one column of the 4x4 state.
            _BitwiseQuarterRound(ref a0, ref b0, ref c0, ref d0);

            // After the rotation, lane i of a, b, c and d forms one diagonal, so the same quarter
            // round acts on the diagonals.
            b0 = AdvSimd.ExtractVector128(b0, b0, DiagonalizeB);
            c0 = AdvSimd.ExtractVector128(c0, c0, DiagonalizeC);
            d0 = AdvSimd.ExtractVector128(d0, d0, DiagonalizeD);

            _BitwiseQuarterRound(ref a0, ref b0, ref c0, ref d0);

            // Lanes are rotated back so the next column round sees the original layout.
            b0 = AdvSimd.ExtractVector128(b0, b0, UndiagonalizeB);
            c0 = AdvSimd.ExtractVector128(c0, c0, UndiagonalizeC);
            d0 = AdvSimd.ExtractVector128(d0, d0, UndiagonalizeD);
        }

        /// <summary>
        /// A single bitwise round of the ChaCha stream cipher.
        /// </summary>
        /// <remarks>Demonstrated here: <see href="https://datatracker.ietf.org/doc/html/rfc8439#section-2.2.1">
        /// The ChaCha Quarter round.</see></remarks>
        /// <param name="a">Vector alpha from ChaCha cipher implementation.</param>
        /// <param name="b">Vector beta from ChaCha cipher implementation.</param>
        /// <param name="c">Vector gamma from ChaCha cipher implementation.</param>
        /// <param name="d">Vector delta from ChaCha cipher implementation.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
        void _BitwiseQuarterRound(ref Vector128<uint> a, ref Vector128<uint> b, ref Vector128<uint> c, ref Vector128<uint> d)
        {
            // line 1 of QUARTERROUND function from the RFC
            a = AdvSimd.Add(a, b);
            // Every add wraps modulo 2^32 per lane, as the quarter round needs.
            d = AdvSimd.Xor(d, a);

            // line 2 - rotating by 16
            d = AdvSimdRotation.RotateLeft16(d);

            // line 3
            c = AdvSimd.Add(c, d);
            // line 4 - rotating by 12
            b = AdvSimd.Xor(b, c);

            // Rotation is left to AdvSimdRotation; the amounts 16, 12, 8 and 7 must stay in this
            // order.
            b = AdvSimdRotation.RotateLeft12(b);

            // line 5
            a = AdvSimd.Add(a, b);
            // line 6
            d = AdvSimd.Xor(d, a);

            // rotate left by 8
            d = AdvSimdRotation.RotateLeft8(d);

            // line 7
            c = AdvSimd.Add(c, d);
            // line 8
            b = AdvSimd.Xor(b, c);

            // rotate left by 7
            b = AdvSimdRotation.RotateLeft7(b);
        }

        /// <summary>
        /// The key must have at least 32 bytes and the nonce at most 12, and the nonce buffer must
        /// already exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
        void _GetInitialState(byte[] key, byte[] nonce, int blockCounter)
        {
            // constant data
            _constants = Vector128.Create(Sigma0, Sigma1, Sigma2, Sigma3);

            // _key0 & _key1 are from key
            _key0 = MemoryMarshal.Cast<byte, Vector128<uint>>(key.AsSpan(0, 16))[0];
            // The cast reads key words in machine byte order, which is the little-endian order
            // ChaCha20 needs on usual ARM and x86 systems.
            _key1 = MemoryMarshal.Cast<byte, Vector128<uint>>(key.AsSpan(16, 16))[0];

            // The first 4 bytes of the buffer stay zero as the counter slot; the counter is added
            // per block in _QuarterBlocks.
            nonce.CopyTo(_nonceBuffer.Slice(4));

            // block counter slot followed by the nonce
            _counterNonce = MemoryMarshal.Cast<byte, Vector128<uint>>(_nonceBuffer.Span)[0];

            // A negative blockCounter becomes a large unsigned value here.
            _blockCounter = (uint)blockCounter;
        }
    }
}
