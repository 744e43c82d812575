using System;
using System.Buffers;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using Rebex.Security.Cryptography;
using static System.Runtime.Intrinsics.Vector128;
using static System.Runtime.Intrinsics.Vector256;
using static System.Runtime.Intrinsics.Vector128<uint>;
using static System.Runtime.Intrinsics.Vector256<uint>;
using static System.Runtime.Intrinsics.X86.Avx2;
using static Rebex.Security.Cryptography.ChaCha.Avx2Rotation;

namespace Rebex.Security.Cryptography.ChaCha
{
    /// <summary>
    /// Implementation of ChaCha20 based on AVX2 hardware acceleration with 256bit vectors.
    /// </summary>
    internal class ChaCha20Avx2 : ChaCha20Transform
    {
        /// <summary>
        /// One step is two 64-byte ChaCha blocks, one in each 128-bit half of the 256-bit
        /// registers.
        /// </summary>
        private const int StepSize= 2 * 64;
        private const int MinVectorsPerStep = 4;
        /// <summary>
        /// Masks a length down to its tail past whole 128-byte steps, e.g. 300 &amp; 127 = 44.
        /// </summary>
        private const int StepMask = 128 - 1;
        private const int RowSize = 16;
        /// <summary>
        /// Permute2x128 selector 0x20: low half of the first operand with low half of the second,
        /// which joins rows 0 and 1 (or 2 and 3) of the first block.
        /// </summary>
        private const int LowLanesSelector = 32;

        /// <summary>
        /// Selector 0x31 joins the high halves, which hold the same rows of the second block.
        /// </summary>
        private const int HighLanesSelector = 3 << 4 | 1;
        private const int BlocksPerStep = 2;
        private const int RowsPerBlock = 4;

        /// <summary>
        /// Shuffle control per 128-bit lane: B moves by one 32-bit element, C by two, D by three,
        /// as in the 128-bit version.
        /// </summary>
        private const int DiagonalizeB = 0 << 6 | 3 << 4 | 2 << 2 | 0b01;
        private const int DiagonalizeC = 1 << 6 | 0 << 4 | 3 << 2 | 0b10;
        private const int DiagonalizeD = 2 << 6 | 1 << 4 | 0 << 2 | 0b11;

        /// <summary>
        /// Each Undiagonalize mask is the inverse rotation of its Diagonalize mask.
        /// </summary>
        private const int UndiagonalizeB = 2 << 6 | 1 << 4 | 0 << 2 | 0b11;
        private const int UndiagonalizeC = 1 << 6 | 0 << 4 | 3 << 2 | 0b10;
        private const int UndiagonalizeD = 0 << 6 | 3 << 4 | 2 << 2 | 0b01;

        private Vector256<uint> _constants;
        private Vector256<uint> _key0;
        private Vector256<uint> _key1;
        private Vector256<uint> _counterNonce;
        private uint _blockCounter;

        private Vector256<uint> _keyStream0;
        private Vector256<uint> _keyStream1;
        private Vector256<uint> _keyStream2;
        private Vector256<uint> _keyStream3;
        /// <summary>
        /// Set when the second block of the last step still holds unused key stream in _keyStream2
        /// and _keyStream3.
        /// </summary>
        private bool _hasPendingBlock;

        private readonly byte[] _nonceArray;
        private Memory<byte> _nonceBuffer;

        /// <summary>
        /// Initializes a new instance of <see cref="ChaCha20Avx2" />.
        /// </summary>
        /// <param name="key">Cipher key.</param>
        /// <param name="nonce">Cipher nonce.</param>
        /// <param name="blockCounter">Number of blocks already processed.</param>
        /// <exception cref="ArgumentNullException"><paramref name="key"/> or <paramref name="nonce"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentException"><paramref name="key"/> or <paramref name="nonce"/> has invalid length.</exception>
        public ChaCha20Avx2(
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
            _SetInitialState(key, nonce, blockCounter);
        }

        public override int Transform(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
        {
            ValidateTransform(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);

            ReadOnlySpan<byte> inputSpan  = inputBuffer.AsSpan(inputOffset, inputCount);
            Span<byte>         outputSpan = outputBuffer.AsSpan(outputOffset, inputCount);

            const int blockSize = RowsPerBlock * RowSize;

            // The second block of the previous step is still unused.
            if (_hasPendingBlock
                && inputSpan.Length > 0)
            {
                // Uses the pending block first, so output keeps the counter order of the key
                // stream.
                int bytesRemaining = Math.Min(blockSize, inputSpan.Length);

                // Input shorter than one block is padded and then returned right away; the rest of
                // that key stream block is dropped.
                if (bytesRemaining < blockSize)
                {
                    Span<byte> inputRemainer               = stackalloc byte[blockSize];
                    Span<byte> outputTransformResult = stackalloc byte[blockSize];
                    inputSpan.CopyTo(inputRemainer);
                    var quarterBlockInput  = MemoryMarshal.Cast<byte, Vector256<uint>>(inputRemainer);
                    var quarterBlockOutput = MemoryMarshal.Cast<byte, Vector256<uint>>(outputTransformResult);
                    _XorPendingBlock(quarterBlockInput, quarterBlockOutput);

                    _hasPendingBlock = false;

                    outputTransformResult.Slice(0, bytesRemaining)
                                         .CopyTo(outputSpan);

                    // Returns the bytes done, equal to inputCount in this case.
                    return bytesRemaining;
                }

                // A full block is XORed in place, and the rest of the input then goes through the
                // normal step path.
                var quarterBlockInput1 = MemoryMarshal.Cast<byte, Vector256<uint>>(inputSpan.Slice(0, blockSize));
                var quarterBlockOutput1 = MemoryMarshal.Cast<byte, Vector256<uint>>(outputSpan.Slice(0, blockSize));

                _XorPendingBlock(quarterBlockInput1, quarterBlockOutput1);

                _hasPendingBlock = false;

                inputSpan  = inputSpan.Slice(blockSize);
                outputSpan = outputSpan.Slice(blockSize);
            }

            // Tail length is worked out before the cast, because the 32-byte vector cast drops any
            // partial vector.
            int remainingBytes = inputSpan.Length & StepMask;

            // Reinterpret as SIMD vectors
            var inputSpanVec = MemoryMarshal.Cast<byte, Vector256<uint>>(inputSpan);
            var outputSpanVec = MemoryMarshal.Cast<byte, Vector256<uint>>(outputSpan);

            // Transform full steps (two blocks, 4x 32B)
            for (int i = 0;
                 i < inputSpanVec.Length - MinVectorsPerStep + 1;
                 i += RowsPerBlock)
            {
                // Four 32-byte vectors make one 128-byte step, which is two blocks and two counter
                // values.
                _QuarterBlocks(inputSpanVec.Slice(i, RowsPerBlock), outputSpanVec.Slice(i, RowsPerBlock));

                // checked makes the counter throw instead of wrapping and repeating key stream.
                _blockCounter = checked(_blockCounter + BlocksPerStep);
            }

            // Transform remaining bytes; less than one step (128B)
            if (remainingBytes > 0)
            {
                int remainingOffset = inputSpan.Length - remainingBytes;

                var inputSpanRemainingBlock = inputSpan.Slice(remainingOffset);
                var outputSpanRemainingBlock = outputSpan.Slice(remainingOffset);

                // Pad byte chunks with zero to match SIMD vector size

                Span<byte> remainerSpan = stackalloc byte[StepSize];
                Span<byte> transformResultSpan = stackalloc byte[StepSize];

                // The tail is copied into a zeroed 128-byte buffer so four whole vectors can
                // always be read.
                inputSpanRemainingBlock.CopyTo(remainerSpan);

                var quarterBlockInput = MemoryMarshal.Cast<byte, Vector256<uint>>(remainerSpan);
                var quarterBlockOutput = MemoryMarshal.Cast<byte, Vector256<uint>>(transformResultSpan);

                _QuarterBlocks(quarterBlockInput, quarterBlockOutput);

                transformResultSpan.Slice(0, remainingBytes).CopyTo(outputSpanRemainingBlock);

                // A tail of at most 64 bytes uses only the first block, so the second block is
                // kept for the next call. Example: a 40-byte tail keeps it pending, a 100-byte
                // tail does not.
                _hasPendingBlock = remainingBytes <= RowsPerBlock * RowSize;

                // Both counters are taken even if the second block stays pending, because the
                // pending key stream is already in the fields.
                _blockCounter = checked(_blockCounter + BlocksPerStep);
            }

            return inputCount;
        }

        protected override void SetEncryptionState(byte[] counterAndNonce, int counterAdj)
        {
            // Clearing first leaves the 4-byte counter slot at zero.
            _nonceBuffer.Span.Clear();

            counterAndNonce.CopyTo(_nonceBuffer.Slice(4));

            var counterNonceVectors = MemoryMarshal.Cast<byte, Vector128<uint>>(_nonceBuffer.Span);

            // The same row goes into both halves; the counters for the two blocks are added later
            // in _QuarterBlocks.
            _counterNonce = Vector256.Create(counterNonceVectors[0], counterNonceVectors[0]);
            _blockCounter = (uint)counterAdj;
            // Any key stream from before the new state is no longer valid, so it must not be used.
            _hasPendingBlock = false;
        }

        protected override void GetPoly1305OneTimeKey(Span<byte> destinationState, nint dstSize)
        {
            // Generate key stream for two blocks without transforming any data.
            _QuarterBlocks(ReadOnlySpan<Vector256<uint>>.Empty, Span<Vector256<uint>>.Empty, true);

            // Both blocks were made, so the counter moves by two, while the second block is still
            // kept as pending.
            _blockCounter = checked(_blockCounter + BlocksPerStep);

            // Both lower 128-bit slices from respective registers represent
            // first 128 bits of the state, that's just what we need here.
            ref byte firstBlockTBRef = ref Unsafe.As<Vector256<uint>, byte>(ref _keyStream0);

            //
            // This line copies both rows using block copy (memcpy).
            // It is far more efficient than MemoryMarshal.Cast<Vector128<uint>> and subsequent slice.
            //

            ref byte destinationReference = ref destinationState[0];

            // Copies 32 bytes, rows 0 and 1 of the first block, which the low-lane permute put
            // next to each other in _keyStream0; destinationState must hold at least 32 bytes.
            Unsafe.CopyBlock(ref destinationReference, ref firstBlockTBRef, 2 * (1 << 4));

            // The second block's key stream is then used by the next Transform, which keeps the
            // counter order with the 128-bit version.
            _hasPendingBlock = true;
        }

        protected override void Dispose(bool disposing)
        {
            // Return memory to the pool.
            if (disposing
                && _nonceArray != null)
            {
                // Clear the memory before returning it.
                Array.Clear(_nonceArray, 0, _nonceArray.Length);
                ArrayPool<byte>.Shared.Return(_nonceArray);
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Processes the block with the hardware accelerated approach based on
        /// 256-bit vectors.
        /// </summary>
        /// <param name="input">Data to process.</param>
        /// <param name="output">Pre-allocated array of <see cref="Vector256{UInt32}"/>, for transform results.</param>
        /// <param name="prepareBlocks">If <see langword="true" />, only state is initialized,
        /// no output is written.</param>
        /// <remarks>Code used to encrypt/decrypt a block or prepare state for Poly1305.</remarks>
        [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
        private void _QuarterBlocks(ReadOnlySpan<Vector256<uint>> input, Span<Vector256<uint>> output, bool prepareBlocks = false)
        {
            // Those are captured for later work, can be
            // considered condensed state for upcoming calculations;
            // they are initial values that are latched
            // based on the initial key and nonce (state) - they are
            // mathematically fixed.
            Vector256<uint> copy0 = _constants;
            Vector256<uint> copy1 = _key0;
            Vector256<uint> copy2 = _key1;

            // The low half gets counter n and the high half n+1, so one pass gives two consecutive
            // blocks.
            Vector256<uint> nonceCounter = Add(_counterNonce, Vector256.Create((uint)_blockCounter, 0, 0, 0, (uint)_blockCounter + 1, 0, 0, 0));

            // The starting fourth row is kept for the final addition after the rounds.
            Vector256<uint> copyX3 = nonceCounter;

            // Stream quarter round - demonstrated in RFC https://datatracker.ietf.org/doc/html/rfc8439#section-2.3.2
            //
            // Each block consists of 4 rows / vectors of four 32-bit numbers each:
            // +------+------+------+------+
            // |  0   |  1   |  2   |  3   |
            // +------+------+------+------+
            //
            // Each 256-bit register holds the same row of two consecutive ChaCha blocks;
            // the lower half belongs to the first block, the upper half to the next one.
            // The copies of state are modified with the appropriate parts and shuffled using the constant
            // amount of shift.
            // After the 10th round, resulting state will be XORed
            // with state input, forming a transform result.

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
                // Ten double rounds give ChaCha20's 20 rounds, done for both blocks at once.
                _Diagonalize(ref copy0, ref copy1, ref copy2, ref nonceCounter);
            }

            // Last bits of SIMD arithmetics combined with permutations
            // required by the algorithm.
            var xorLeft0 = Add(_constants, copy0);
            var xorLeft1 = Add(_key0, copy1);
            var xorLeft2 = Add(_key1, copy2);
            var xorLeft3 = Add(nonceCounter, copyX3);

            // Rows 0 and 1 of the first block go together, so _keyStream0 and _keyStream1 hold its
            // 64 bytes in order.
            _keyStream0 = Permute2x128(xorLeft0, xorLeft1, LowLanesSelector);
            _keyStream1 = Permute2x128(xorLeft2, xorLeft3, LowLanesSelector);

            // The same for the second block, which sits in the high halves.
            _keyStream2 = Permute2x128(xorLeft0, xorLeft1, HighLanesSelector);
            _keyStream3 = Permute2x128(xorLeft2, xorLeft3, HighLanesSelector);

            // No need to XOR for poly_block
            if (prepareBlocks)
            {
                // Only the key stream is needed here; callers pass empty spans.
                return;
            }

            // OUTPUT $$16(4xVec128)B = ((input ⊕ Output (register pack), i.e. a whole block)

            output[0] = Xor(input[0], _keyStream0);
            output[1] = Xor(input[1], _keyStream1);
            output[2] = Xor(input[2], _keyStream2);
            output[3] = Xor(input[3], _keyStream3);
        }

        /// <summary>
        /// Transforms one block with the second block of key stream left over from the previous step.
        /// </summary>
        /// <param name="input">Data to process.</param>
        /// <param name="output">Pre-allocated array of <see cref="Vector256{UInt32}"/>, for transform results.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
        private void _XorPendingBlock(ReadOnlySpan<Vector256<uint>> input, Span<Vector256<uint>> output)
        {
            // The pending block fills two 32-byte vectors, 64 bytes, and comes from _keyStream2
            // and _keyStream3.
            output[0] = Xor(input[0], _keyStream2);
            output[1] = Xor(input[1], _keyStream3);
        }

        /// <summary>
        /// A single full bitwise round for internal state and pre-transform state combined.
        /// </summary>
        /// <param name="a0">Vector alpha from ChaCha cipher implementation.</param>
        /// <param name="b0">Vector beta from ChaCha cipher implementation.</param>
        /// <param name="c0">Vector gamma from ChaCha cipher implementation.</param>
        /// <param name="d0">Vector delta from ChaCha cipher implementation.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
        private void _Diagonalize(ref Vector256<uint> a0, ref Vector256<uint> b0, ref Vector256<uint> c0, ref Vector256<uint> d0)
        {
            _BitwiseQuarterRound(ref a0, ref b0, ref c0, ref d0);

            // Shuffle works within each 128-bit lane, so the two blocks never mix.
            b0 = Shuffle(b0, DiagonalizeB);
            c0 = Shuffle(c0, DiagonalizeC);
            d0 = Shuffle(d0, DiagonalizeD);

            _BitwiseQuarterRound(ref a0, ref b0, ref c0, ref d0);

            b0 = Shuffle(b0, UndiagonalizeB);
            c0 = Shuffle(c0, UndiagonalizeC);
            d0 = Shuffle(d0, UndiagonalizeD);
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
        private void _BitwiseQuarterRound(ref Vector256<uint> a, ref Vector256<uint> b, ref Vector256<uint> c, ref Vector256<uint> d)
        {
            // lines 1 and 2 of QUARTERROUND function from the RFC
            a = Add(a, b);
            d = Xor(d, a);
            // Rotation amounts come from Avx2Rotation, and the 16, 12, 8 and 7 order must not
            // change.
            d = RotateLeft16(d);

            // lines 3 and 4
            c = Add(c, d);
            b = Xor(b, c);
            b = RotateLeft12(b);

            // lines 5 and 6
            a = Add(a, b);
            d = Xor(d, a);
            d = RotateLeft8(d);

            // lines 7 and 8
            c = Add(c, d);
            b = Xor(b, c);
            b = RotateLeft7(b);
        }

        /// <summary>
        /// The key must have at least 32 bytes and the nonce at most 12; _nonceBuffer must already
        /// exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
        private void _SetInitialState(byte[] key, byte[] nonce, int blockCounter)
        {
            // constant data
            Vector128<uint> constants = Vector128.Create(Sigma0, Sigma1, Sigma2, Sigma3);

            // both halves of the key
            Span<Vector128<uint>> keyLow = MemoryMarshal.Cast<byte, Vector128<uint>>(key.AsSpan(0, 16));
            Span<Vector128<uint>> keyHigh = MemoryMarshal.Cast<byte, Vector128<uint>>(key.AsSpan(16, 16));

            // The first 4 bytes of the buffer stay zero as the counter slot.
            nonce.CopyTo(_nonceBuffer.Slice(4));

            // block counter slot followed by the nonce
            Span<Vector128<uint>> counterNonce = MemoryMarshal.Cast<byte, Vector128<uint>>(_nonceBuffer.Span);

            // A negative blockCounter becomes a large unsigned value here.
            _blockCounter = (uint)blockCounter;

            // each register holds the same row for two consecutive blocks
            _constants = Vector256.Create(constants, constants);
            _key0 = Vector256.Create(keyLow[0], keyLow[0]);
            _key1 = Vector256.Create(keyHigh[0], keyHigh[0]);
            _counterNonce = Vector256.Create(counterNonce[0], counterNonce[0]);
        }
    }
}
