using System;
using System.Buffers;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace przdo;

/// <summary>
/// Stream cipher state held as four 128-bit rows of four 32-bit words; the block counter is kept
/// apart and added into lane 0 of the last row for each 64-byte block.
/// </summary>
internal class gyske : ljopc
{
    private const int VectorSize = 16;

    // Vector count per single 64-byte block for 128-bit x4 ChaCha version.
    private const int VectorsPerBlock = 4;

    // Data length constant for processing 4 vectors each time.
    private const int BlockMask = 63;

    // Number of Vectors processed at once by ProcessBlock().
    private const int VectorsPerStep = 4;

    // Lane rotations into the diagonal order and back to the column order.
    private const int ToDiagonalB = 57;
    /// <summary>
    /// 57 picks lanes 1, 2, 3, 0, 78 picks lanes 2, 3, 0, 1 and 147 picks lanes 3, 0, 1, 2; each
    /// to-column control undoes the matching to-diagonal one.
    /// </summary>
    private const int ToDiagonalC = 78;
    private const int ToDiagonalD = 147;
    private const int ToColumnB = 147;
    private const int ToColumnC = 78;
    private const int ToColumnD = 57;

    private Vector128<uint> _rowA; // constants
    private Vector128<uint> _rowB; // key, first half
    private Vector128<uint> _rowC; // key, second half

    private Vector128<uint> _rowD; // nonce, because d = ChaChaState[12], d = ChaChaState[13], d = ChaChaState[14], d = ChaChaState[15]

    private uint _counter; // State->Counter

    private Vector128<uint> _x0; // x[0-3]
    private Vector128<uint> _x1; // x[4-7]
    private Vector128<uint> _x2; // x[8-11]
    private Vector128<uint> _x3; // x[12-15]

    private Memory<byte> _ivBuffer;
    private readonly byte[] _ivArray;

    public gyske(byte[] key, byte[] nonce, int counter)
    {
        ljopc.jzdjg(key, nonce);

        // Rent may return a longer, previously used array; only the first 16 bytes are used, and
        // clearing them leaves bytes 0 to 3 zero for the counter lane.
        _ivArray = ArrayPool<byte>.Shared.Rent(VectorSize);
        Array.Clear(_ivArray, 0, _ivArray.Length);
        _ivBuffer = _ivArray.AsMemory(0, VectorSize);

        // Must come after the rent, since the nonce is copied into that buffer.
        Initialize(key, nonce, counter);
    }

    public override int iacad(byte[] input, int inputOffset, int inputCount, byte[] output, int outputOffset)
    {
        ljopc.zymli(input, inputOffset, inputCount, output, outputOffset);

        // We process 4 vectors at once
        ReadOnlySpan<byte> inputSpan = input.AsSpan(inputOffset, inputCount);
        Span<byte> outputSpan = output.AsSpan(outputOffset, inputCount);

        // Process the main part of the input that can be handled with ProcessBlock
        int remainder = inputSpan.Length & BlockMask;
        // The cast keeps only whole 16-byte vectors and the loop takes whole groups of four, so
        // any tail shorter than 64 bytes goes to the remainder path.
        var inputVectors = MemoryMarshal.Cast<byte, Vector128<uint>>(inputSpan);
        var outputVectors = MemoryMarshal.Cast<byte, Vector128<uint>>(outputSpan);

        // Simplified loop handling all blocks of 4 vectors
        for (int i = 0; i < inputVectors.Length - VectorsPerStep + 1; i += VectorsPerStep)
        {
            ProcessBlock(inputVectors.Slice(i, VectorsPerStep), outputVectors.Slice(i, VectorsPerStep));
            _counter++;
        }

        // Handle the remaining part if any
        if (remainder > 0)
        {
            // Create zero-padded buffers for partial process
            int suffix = inputSpan.Length - remainder;
            ReadOnlySpan<byte> inputRemainder = inputSpan.Slice(suffix);
            Span<byte> outputRemainder = outputSpan.Slice(suffix);

            // Whole 64-byte buffers, so that the last block can be processed as 4 vectors
            Span<byte> mainInput = stackalloc byte[64];
            Span<byte> mainOutput = stackalloc byte[64];

            // Copy remaining data to zero-padded buffers, then process computation
            inputRemainder.CopyTo(mainInput);
            // Only the first remainder output bytes are kept and XOR acts byte by byte, so
            // whatever follows the copied input in the buffer never reaches the output.
            ProcessBlock(MemoryMarshal.Cast<byte, Vector128<uint>>(mainInput),
                MemoryMarshal.Cast<byte, Vector128<uint>>(mainOutput));

            // Copy output data back to output array - only copy actual bytes processed from the block
            mainOutput.Slice(0, remainder).CopyTo(outputRemainder);

            // A partial block still uses up a whole counter value and its unused key stream is
            // lost, so data split over calls matches a single call only when every call but the
            // last is a multiple of 64 bytes.
            _counter++;
        }

        return inputCount;
    }

    protected override void rhyuz(byte[] nonce, int counter)
    {
        Span<byte> iv = _ivBuffer.Span;
        // Clears bytes that a shorter nonce would not overwrite, and also clears the counter lane.
        iv.Clear();
        // The nonce goes to bytes 4 to 15, so it can be at most 12 bytes long; bytes 0 to 3 stay
        // zero because the counter is added there later.
        nonce.CopyTo(_ivBuffer.Slice(4));
        _rowD = MemoryMarshal.Cast<byte, Vector128<uint>>(_ivBuffer.Span)[0];

        _counter = (uint)counter;
    }

    protected override void jqyrb(Span<byte> output, IntPtr length)
    {
        // Key stream block only; the counter advances as for a data block.
        ProcessBlock(input: ReadOnlySpan<Vector128<uint>>.Empty,
            output: Span<Vector128<uint>>.Empty,
            true);
        // Uses up a counter value, so the next data block does not reuse this key stream block.
        _counter++;

        ref byte refX0 = ref Unsafe.As<Vector128<uint>, byte>(ref _x0);
        ref byte refX1 = ref Unsafe.As<Vector128<uint>, byte>(ref _x1);

        // Only the first 32 of the 64 key stream bytes are written; CopyBlock does no bounds
        // check, so output must hold at least 32 bytes.
        ref byte refOutput = ref output[0];

        Unsafe.CopyBlock(ref refOutput, in refX0, VectorSize);
        Unsafe.CopyBlock(ref Unsafe.Add(ref refOutput, VectorSize), in refX1, VectorSize);
    }

    protected override void exefs(bool disposing)
    {
        if (disposing && _ivArray != null)
        {
            // Wipes the nonce before the shared pool hands the array to other code.
            Array.Clear(_ivArray, 0, _ivArray.Length);
            ArrayPool<byte>.Shared.Return(_ivArray);
        }

        base.exefs(disposing);
    }

    /// <summary>
    ///     Computes the next key stream block from the state and XORs it with the input.
    ///     When skipXor is set, only the key stream block is computed.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    private void ProcessBlock(ReadOnlySpan<Vector128<uint>> input, Span<Vector128<uint>> output, bool skipXor = false)
    {
        // First processing input
        Vector128<uint> v0 = _rowA;
        Vector128<uint> v1 = _rowB;
        Vector128<uint> v2 = _rowC;
        // Sse2.Add works per lane, so the counter changes only lane 0 and wraps there without
        // carrying into the nonce.
        Vector128<uint> v3 = Sse2.Add(_rowD, Vector128.Create((uint)_counter, 0, 0, 0));
        // Keeps the starting last row with the counter in it for the final addition, since _rowD
        // lacks the counter.
        Vector128<uint> pv3 = v3;

        // 10* double round, which include column shuffle, diagonal shuffle
        // this is just cut for avoid loop iterations
        DoubleRound(ref v0, ref v1, ref v2, ref v3);
        DoubleRound(ref v0, ref v1, ref v2, ref v3);
        DoubleRound(ref v0, ref v1, ref v2, ref v3);
        DoubleRound(ref v0, ref v1, ref v2, ref v3);
        DoubleRound(ref v0, ref v1, ref v2, ref v3);
        DoubleRound(ref v0, ref v1, ref v2, ref v3);
        DoubleRound(ref v0, ref v1, ref v2, ref v3);
        DoubleRound(ref v0, ref v1, ref v2, ref v3);
        DoubleRound(ref v0, ref v1, ref v2, ref v3);
        DoubleRound(ref v0, ref v1, ref v2, ref v3);

        // Processed data
        _x0 = Sse2.Add(_rowA, v0);
        _x1 = Sse2.Add(_rowB, v1);
        _x2 = Sse2.Add(_rowC, v2);
        _x3 = Sse2.Add(v3, pv3);

        // Input XOR processed and write
        if (skipXor)
        {
            return;
        }

        XorBlock(input, output);
    }

    /// <summary>
    ///     Xor data with state and encrypt it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    private void XorBlock(ReadOnlySpan<Vector128<uint>> input, Span<Vector128<uint>> output)
    {
        ref Vector128<uint> refOutput = ref output[0];

        // Each vector is read before it is written, so input and output may be the same memory.
        refOutput = Sse2.Xor(input[0], _x0);
        output[1] = Sse2.Xor(input[1], _x1);
        output[2] = Sse2.Xor(input[2], _x2);
        output[3] = Sse2.Xor(input[3], _x3);
    }

    /// <summary>
    ///     One double round: a column round, the rows rotated into diagonal order,
    ///     a diagonal round and the rows rotated back into column order.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    private void DoubleRound(ref Vector128<uint> v0, ref Vector128<uint> v1, ref Vector128<uint> v2, ref Vector128<uint> v3)
    {
        // In the column round, lane i of the four rows holds column i, and all four columns are
        // mixed at once.
        QuarterRound(ref v0, ref v1, ref v2, ref v3);

        v1 = Sse2.Shuffle(v1, ToDiagonalB);
        v2 = Sse2.Shuffle(v2, ToDiagonalC);
        v3 = Sse2.Shuffle(v3, ToDiagonalD);

        // In the diagonal round, after the rotations lane 0 holds words 0, 5, 10 and 15, so each
        // lane mixes one diagonal.
        QuarterRound(ref v0, ref v1, ref v2, ref v3);

        v1 = Sse2.Shuffle(v1, ToColumnB);
        v2 = Sse2.Shuffle(v2, ToColumnC);
        v3 = Sse2.Shuffle(v3, ToColumnD);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    private void QuarterRound(ref Vector128<uint> v0, ref Vector128<uint> v1, ref Vector128<uint> v2, ref Vector128<uint> v3)
    {
        // Each step uses the result of the one before, so the order cannot change.
        v0 = Sse2.Add(v0, v1);
        v3 = Sse2.Xor(v3, v0);
        v3 = hpdqp.miejn(v3);

        v2 = Sse2.Add(v2, v3);

        v1 = Sse2.Xor(v1, v2);
        v1 = hpdqp.yabnf(v1);

        v0 = Sse2.Add(v0, v1);
        v3 = Sse2.Xor(v3, v0);
        v3 = hpdqp.yqmrj(v3);

        v2 = Sse2.Add(v2, v3);
        v1 = Sse2.Xor(v1, v2);
        v1 = hpdqp.cqaan(v1);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    private void Initialize(byte[] key, byte[] nonce, int counter)
    {
        _rowA = Vector128.Create(apmcq, azyis, cfgus, jykty);

        // The key must be at least 32 bytes; bytes 0 to 15 form row B and bytes 16 to 31 form row
        // C.
        _rowB = MemoryMarshal.Cast<byte, Vector128<uint>>(key.AsSpan(start: 0, length: VectorSize))[0];
        _rowC = MemoryMarshal.Cast<byte, Vector128<uint>>(key.AsSpan(start: VectorSize, length: VectorSize))[0];

        // Relies on the constructor having cleared the buffer, which leaves bytes 0 to 3 zero.
        nonce.CopyTo(_ivBuffer.Slice(4));
        _rowD = MemoryMarshal.Cast<byte, Vector128<uint>>(_ivBuffer.Span)[0];

        // A negative counter wraps; for example, -1 becomes 4294967295.
        _counter = (uint)counter;
    }
}
