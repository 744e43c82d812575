using System;

namespace xaaom;

internal class bjnpa : rvgwy
{
    private const int VectorSize = 16;

    private const int VectorCount = 4;

    private const int BlockRemainderMask = 63;

    private const int VectorsPerBlock = 4;

    /// <summary>
    /// Shuffle constant for rotation to the right by 32 bits.
    /// </summary>
    private const byte RotateRight32 = 0b_00_11_10_01;

    /// <summary>
    /// Shuffle constant for rotation to the right by 64 bits.
    /// </summary>
    private const byte RotateRight64 = 0b_01_00_11_10;

    /// <summary>
    /// Shuffle constant for rotation to the right by 96 bits = left by 32 bits.
    /// </summary>
    private const byte RotateRight96 = 0b_10_01_00_11;

    /// <summary>
    /// Shuffle constant for rotation to the right by 96 bits = left by 32 bits.
    /// </summary>
    private const byte DiagonalizeRow3 = RotateRight96;

    /// <summary>
    /// Shuffle constant for rotation to the right by 64 bits.
    /// </summary>
    private const byte DiagonalizeRow2 = RotateRight64;

    /// <summary>
    /// Shuffle constant for rotation to the right by 32 bits.
    /// </summary>
    private const byte DiagonalizeRow1 = RotateRight32;

    /// <summary>
    /// Holds constant initial part of ChaCha state.
    /// </summary>
    private System.Runtime.Intrinsics.Vector128<uint> constantRow;

    /// <summary>
    /// Holds key.
    /// </summary>
    private System.Runtime.Intrinsics.Vector128<uint> keyRow1;

    /// <summary>
    /// Holds key (continued).
    /// </summary>
    private System.Runtime.Intrinsics.Vector128<uint> keyRow2;

    /// <summary>
    /// Holds nonce.
    /// </summary>
    private System.Runtime.Intrinsics.Vector128<uint> nonceRow;

    /// <summary>
    /// Block position.
    /// </summary>
    private uint blockCounter;

    /// <summary>
    /// Keystream of the current block, row 1.
    /// </summary>
    private System.Runtime.Intrinsics.Vector128<uint> keyStream1;

    /// <summary>
    /// Keystream of the current block, row 2.
    /// </summary>
    private System.Runtime.Intrinsics.Vector128<uint> keyStream2;

    /// <summary>
    /// Keystream of the current block, row 3.
    /// </summary>
    private System.Runtime.Intrinsics.Vector128<uint> keyStream3;

    /// <summary>
    /// Keystream of the current block, row 4.
    /// </summary>
    private System.Runtime.Intrinsics.Vector128<uint> keyStream4;

    /// <summary>
    /// 16-byte buffer used to build the nonce row.
    /// </summary>
    private System.Memory<byte> nonceBuffer;

    /// <summary>
    /// Pooled array backing the nonce buffer.
    /// </summary>
    private readonly byte[] nonceBufferArray;

    public bjnpa(byte[] key, byte[] iv, int counter)
    {
        rvgwy.soyvw(key, iv);
        Rebex.Security.Cryptography.CryptoHelper.wprgi("ChaCha20");

        // The rented array may be longer than 16 bytes; only the first 16 are ever used as the
        // nonce row.
        nonceBufferArray = ugbja<byte>.wlxkt.Rent(16);

        // the array we got is uninitialized and is probably not zeroed,
        // so we have to clear it properly ourselves here
        Array.Clear(nonceBufferArray, 0, nonceBufferArray.Length);
        nonceBuffer = nonceBufferArray.AsMemory(0, 16);

        // Must run after the buffer is cleared, because Initialize copies the iv to offset 4 and
        // relies on bytes 0..3 being zero so the counter lane starts at zero.
        Initialize(key, iv, counter);
    }

    /// <summary>
    /// Transforms a block of input bytes using the ChaCha20 algorithm.
    /// </summary>
    /// <param name="input">The input buffer to read the data to transform from.</param>
    /// <param name="inputOffset">The offset into the input buffer at which to begin transforming data.</param>
    /// <param name="inputCount">The number of bytes to transform.</param>
    /// <param name="output">The output buffer to write the transformed data.</param>
    /// <param name="outputOffset">The offset into the output buffer at which to begin writing transformed data.</param>
    /// <returns>The number of bytes written.</returns>
    public override int vxsis(byte[] input, int inputOffset, int inputCount, byte[] output, int outputOffset)
    {
        rvgwy.uppwu(input, inputOffset, inputCount, output, outputOffset);

        var inputSpanFull = input.AsSpan(inputOffset, inputCount);
        // Sized by inputCount, so the output buffer must have at least inputCount bytes from
        // outputOffset.
        var outputSpanFull = output.AsSpan(outputOffset, inputCount);

        // Bytes past the last full 64-byte block. For 100 bytes, remaining is 36.
        int remaining = inputSpanFull.Length & BlockRemainderMask;

        // Cast drops trailing bytes that do not fill a whole 16-byte vector. For 100 bytes it
        // yields 6 vectors (96 bytes), so those last 4 bytes are handled only by the partial path.
        var inputSpan = System.Runtime.InteropServices.MemoryMarshal.Cast<byte, System.Runtime.Intrinsics.Vector128<uint>>(inputSpanFull);
        var outputSpan = System.Runtime.InteropServices.MemoryMarshal.Cast<byte, System.Runtime.Intrinsics.Vector128<uint>>(outputSpanFull);

        // Calculate in maximal workable blocksize
        for (int i = 0; i < inputSpan.Length - VectorsPerBlock + 1; i += VectorsPerBlock)
        {
            // Only whole 4-vector blocks run here. With 6 vectors, the loop runs once, for bytes
            // 0..63.
            ProcessBlock(inputSpan.Slice(i, VectorsPerBlock), outputSpan.Slice(i, VectorsPerBlock));
            // Checked, so passing 2^32 blocks throws OverflowException instead of wrapping to a
            // counter value already used.
            blockCounter = checked(blockCounter + 1);
        }

        // calculate partial block size from remainder
        if (remaining > 0)
        {

            // For 100 bytes this is 64, the start of the trailing 36 bytes.
            int remIndex = inputSpanFull.Length - remaining;

            var inputSpanPartial = inputSpanFull.Slice(remIndex);
            var outputSpanPartial = outputSpanFull.Slice(remIndex);

            System.Span<byte> inputRem = stackalloc byte[64];
            System.Span<byte> outputRem = stackalloc byte[64];

            // always allocate full input and output block
            // because the algorithm requires a multiple of vector size
            // and the caller might give us an input smaller than that
            inputSpanPartial.CopyTo(inputRem);
            // The bytes past the copied input are run through the XOR too, but the result is
            // dropped.
            ProcessBlock(System.Runtime.InteropServices.MemoryMarshal.Cast<byte, System.Runtime.Intrinsics.Vector128<uint>>(inputRem), System.Runtime.InteropServices.MemoryMarshal.Cast<byte, System.Runtime.Intrinsics.Vector128<uint>>(outputRem));

            // but we only copy back the data size for callers sake
            outputRem.Slice(0, remaining).CopyTo(outputSpanPartial);
            // The whole block's counter is consumed. The unused keystream tail is discarded, so
            // the next call starts at a fresh block and not mid-block.
            blockCounter = checked(blockCounter + 1);
        }

        return inputCount;
    }

    protected override void lnbje(byte[] iv, int counter)
    {
        // Clears stale bytes from a previous, longer nonce and keeps bytes 0..3, the counter lane,
        // at zero.
        nonceBuffer.Span.Clear();
        var nonceSpan = iv.AsSpan();
        // An iv longer than 12 bytes does not fit after offset 4, so CopyTo throws.
        nonceSpan.CopyTo(nonceBuffer.Slice(4).Span);

        nonceRow = System.Runtime.InteropServices.MemoryMarshal.Cast<byte, System.Runtime.Intrinsics.Vector128<uint>>(nonceBuffer.Span)[0];
        // A negative counter is reinterpreted. For example, -1 becomes 4294967295, and the next
        // checked increment throws.
        blockCounter = unchecked((uint)counter);
    }

    protected override void tvxvv(System.Span<byte> output, IntPtr offset)
    {
        // The empty spans are never touched, because passing true returns before XorKeyStream.
        ProcessBlock(System.ReadOnlySpan<System.Runtime.Intrinsics.Vector128<uint>>.Empty, System.Span<System.Runtime.Intrinsics.Vector128<uint>>.Empty, true);
        blockCounter = checked(blockCounter + 1);

        // Only rows 1 and 2 are emitted, giving 32 bytes of keystream. Output must hold at least
        // 32 bytes, and output[0] throws on an empty span.
        ref byte single_target = ref System.Runtime.CompilerServices.Unsafe.As<System.Runtime.Intrinsics.Vector128<uint>, byte>(ref keyStream1);
        ref byte xor_target = ref System.Runtime.CompilerServices.Unsafe.As<System.Runtime.Intrinsics.Vector128<uint>, byte>(ref keyStream2);
        ref byte dest = ref output[0];
        System.Runtime.CompilerServices.Unsafe.CopyBlock(ref dest, ref single_target, VectorSize);
        System.Runtime.CompilerServices.Unsafe.CopyBlock(ref System.Runtime.CompilerServices.Unsafe.Add(ref dest, VectorSize), ref xor_target, VectorSize);
    }

    protected override void rfbtg(bool disposing)
    {
        if (disposing && nonceBufferArray != null)
        {
            // Wiped before returning, so nonce bytes do not reach the next renter of the pooled
            // array.
            Array.Clear(nonceBufferArray, 0, nonceBufferArray.Length);
            ugbja<byte>.wlxkt.Return(nonceBufferArray, false);
        }

        base.rfbtg(disposing);
    }

    /// <summary>
    /// One-block version of transform<br/>
    /// SSE2 is required. Test availability from calling method.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining | System.Runtime.CompilerServices.MethodImplOptions.AggressiveOptimization)]
    private void ProcessBlock(System.ReadOnlySpan<System.Runtime.Intrinsics.Vector128<uint>> input, System.Span<System.Runtime.Intrinsics.Vector128<uint>> output, bool disposeContext = false)
    {
        // copy of state
        var copyState1 = constantRow;
        var copyState2 = keyRow1;
        var copyState3 = keyRow2;

        // offset is only applied to the last state entry
        var t = System.Runtime.Intrinsics.X86.Sse2.Add(nonceRow, System.Runtime.Intrinsics.Vector128.Create(blockCounter, 0, 0, 0));
        // t is kept so the feed-forward adds back the counter-adjusted row and not plain nonceRow.
        var copyState4 = t;

        // main algorithm
        DoubleRound(ref copyState1, ref copyState2, ref copyState3, ref copyState4);
        // Together with the call above, ten DoubleRound calls run in total. Changing the count
        // changes the keystream.
        DoubleRound(ref copyState1, ref copyState2, ref copyState3, ref copyState4);
        DoubleRound(ref copyState1, ref copyState2, ref copyState3, ref copyState4);
        DoubleRound(ref copyState1, ref copyState2, ref copyState3, ref copyState4);

        DoubleRound(ref copyState1, ref copyState2, ref copyState3, ref copyState4);
        DoubleRound(ref copyState1, ref copyState2, ref copyState3, ref copyState4);
        DoubleRound(ref copyState1, ref copyState2, ref copyState3, ref copyState4);
        DoubleRound(ref copyState1, ref copyState2, ref copyState3, ref copyState4);

        DoubleRound(ref copyState1, ref copyState2, ref copyState3, ref copyState4);
        DoubleRound(ref copyState1, ref copyState2, ref copyState3, ref copyState4);

        // Feed-forward: the permuted state is added lane-wise to the starting state, with 32-bit
        // wraparound.
        keyStream1 = System.Runtime.Intrinsics.X86.Sse2.Add(constantRow, copyState1);
        keyStream2 = System.Runtime.Intrinsics.X86.Sse2.Add(keyRow1, copyState2);
        keyStream3 = System.Runtime.Intrinsics.X86.Sse2.Add(keyRow2, copyState3);
        keyStream4 = System.Runtime.Intrinsics.X86.Sse2.Add(t, copyState4);

        if (disposeContext)
            return;

        // XOR keystream with input data into output
        XorKeyStream(input, output);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining | System.Runtime.CompilerServices.MethodImplOptions.AggressiveOptimization)]
    private void XorKeyStream(System.ReadOnlySpan<System.Runtime.Intrinsics.Vector128<uint>> input, System.Span<System.Runtime.Intrinsics.Vector128<uint>> output)
    {
        // Xor with input - 64 bytes
        output[0] = System.Runtime.Intrinsics.X86.Sse2.Xor(input[0], keyStream1);
        output[1] = System.Runtime.Intrinsics.X86.Sse2.Xor(input[1], keyStream2);
        output[2] = System.Runtime.Intrinsics.X86.Sse2.Xor(input[2], keyStream3);
        output[3] = System.Runtime.Intrinsics.X86.Sse2.Xor(input[3], keyStream4);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining | System.Runtime.CompilerServices.MethodImplOptions.AggressiveOptimization)]
    private void DoubleRound(ref System.Runtime.Intrinsics.Vector128<uint> ks0, ref System.Runtime.Intrinsics.Vector128<uint> ks1, ref System.Runtime.Intrinsics.Vector128<uint> ks2, ref System.Runtime.Intrinsics.Vector128<uint> ks3)
    {
        // Column round: lane i of each row forms column i.
        QuarterRound(ref ks0, ref ks1, ref ks2, ref ks3);

        // Rotates rows 1, 2 and 3 by one, two and three lanes, so that the next QuarterRound works
        // on diagonals.
        ks1 = System.Runtime.Intrinsics.X86.Sse2.Shuffle(ks1, DiagonalizeRow1);
        ks2 = System.Runtime.Intrinsics.X86.Sse2.Shuffle(ks2, DiagonalizeRow2);
        ks3 = System.Runtime.Intrinsics.X86.Sse2.Shuffle(ks3, DiagonalizeRow3);

        QuarterRound(ref ks0, ref ks1, ref ks2, ref ks3);

        // The inverse rotations restore the column layout for the next DoubleRound. RotateRight96
        // undoes RotateRight32, and RotateRight64 is its own inverse.
        ks1 = System.Runtime.Intrinsics.X86.Sse2.Shuffle(ks1, RotateRight96);
        ks2 = System.Runtime.Intrinsics.X86.Sse2.Shuffle(ks2, RotateRight64);
        ks3 = System.Runtime.Intrinsics.X86.Sse2.Shuffle(ks3, RotateRight32);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining | System.Runtime.CompilerServices.MethodImplOptions.AggressiveOptimization)]
    private void QuarterRound(ref System.Runtime.Intrinsics.Vector128<uint> ksLine1, ref System.Runtime.Intrinsics.Vector128<uint> ksLine2, ref System.Runtime.Intrinsics.Vector128<uint> ksLine3, ref System.Runtime.Intrinsics.Vector128<uint> ksLine4)
    {
        // Each lane runs its own quarter round, so all four columns or diagonals are processed at
        // once. Additions wrap modulo 2^32.
        ksLine1 = System.Runtime.Intrinsics.X86.Sse2.Add(ksLine1, ksLine2);
        ksLine4 = System.Runtime.Intrinsics.X86.Sse2.Xor(ksLine4, ksLine1);
        ksLine4 = nsxqe.qifxg(ksLine4);

        ksLine3 = System.Runtime.Intrinsics.X86.Sse2.Add(ksLine3, ksLine4);
        ksLine2 = System.Runtime.Intrinsics.X86.Sse2.Xor(ksLine2, ksLine3);
        ksLine2 = nsxqe.eywof(ksLine2);

        ksLine1 = System.Runtime.Intrinsics.X86.Sse2.Add(ksLine1, ksLine2);
        ksLine4 = System.Runtime.Intrinsics.X86.Sse2.Xor(ksLine4, ksLine1);
        ksLine4 = nsxqe.nxjit(ksLine4);

        ksLine3 = System.Runtime.Intrinsics.X86.Sse2.Add(ksLine3, ksLine4);
        ksLine2 = System.Runtime.Intrinsics.X86.Sse2.Xor(ksLine2, ksLine3);
        ksLine2 = nsxqe.potna(ksLine2);
    }

    /// <summary>
    /// Sets up initial state matrix.
    /// </summary>
    /// <param name="key"></param>
    /// <param name="iv"></param>
    /// <param name="counter"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining | System.Runtime.CompilerServices.MethodImplOptions.AggressiveOptimization)]
    private void Initialize(byte[] key, byte[] iv, int counter)
    {

        // constant part
        constantRow = System.Runtime.Intrinsics.Vector128.Create(uaaas, vwanb, xvpek, ldits);

        // key
        keyRow1 = System.Runtime.InteropServices.MemoryMarshal.Cast<byte, System.Runtime.Intrinsics.Vector128<uint>>(key.AsSpan(0, 16))[0];
        // The key must be at least 32 bytes, or AsSpan throws. Words are read in machine byte
        // order.
        keyRow2 = System.Runtime.InteropServices.MemoryMarshal.Cast<byte, System.Runtime.Intrinsics.Vector128<uint>>(key.AsSpan(16, 16))[0];
        // counter + nonce
        var nonceSpan = iv.AsSpan();
        // Relies on bytes 0..3 still being zero from the constructor's clear.
        nonceSpan.CopyTo(nonceBuffer.Slice(4).Span);

        nonceRow = System.Runtime.InteropServices.MemoryMarshal.Cast<byte, System.Runtime.Intrinsics.Vector128<uint>>(nonceBuffer.Span)[0];
        blockCounter = unchecked((uint)counter);
    }
}
