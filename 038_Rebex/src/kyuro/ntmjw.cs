/*
 * Implements Argon2 block-level steps: choosing the reference block, compressing blocks of 128
 * 64-bit words, and the variable-length hash H'. GetReferenceIndex turns the pseudo-random value J
 * into a block index, FillBlock or FillBlockWithXor combine the previous and reference blocks
 * through Permute, which applies Round and Mix over rows and then columns. HashLong builds outputs
 * longer than 64 bytes by chaining 64-byte hashes. The static constructor refuses big-endian
 * platforms and prepares the little-endian encodings of 0 and 1.
 */
using System;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace kyuro;

internal static class ntmjw
{
    public static readonly Memory<byte> lrwnt;
    public static readonly Memory<byte> xneqj;

    static ntmjw()
    {
        // Blocks are handled as ulong words that must match the little-endian byte layout, so
        // big-endian platforms fail on first use of the type.
        if (!(BitConverter.IsLittleEndian))
        {
            throw new NotSupportedException($"Argon2 is not supported on big endian platforms.");
        }
        // xneqj ends up holding the 4-byte little-endian encoding of 0, lrwnt that of 1.
        xneqj = new byte[4];
        lrwnt = new byte[4];
        BinaryPrimitives.WriteUInt32LittleEndian(
            xneqj.Span,
            0
            );
        BinaryPrimitives.WriteUInt32LittleEndian(
        lrwnt.Span,
        1
        );
    }

    // Computes the index of the reference block of Argon2 (type independent)
    // x - pseudo-random value J
    // pass - pass number
    // slice - slice index
    // lane - lane index
    // index - index within the segment
    // segmentLength - blocks per segment
    // laneLength - blocks per lane
    // lanes - number of lanes
    //
    // also: https://datatracker.ietf.org/doc/html/rfc9106
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static int GetReferenceIndex(ulong x, int pass, int slice, int lane, int index, int segmentLength, int laneLength, int lanes)
    {
        // The high 32 bits of J select the reference lane.
        var r = (uint)(x >> 32);
        // The low 32 bits of J later pick the position inside the reference area.
        var sameLane = false;

        var firstPass = pass == 0;

        var refLane = (int)((long)r % lanes);
        if (lane == refLane)
        {
            sameLane = true;
        }

        // In the first slice of the first pass only the current lane has blocks, so the lane is
        // forced whatever r gave.
        if (firstPass && slice == 0)
        {
            refLane = lane;
            sameLane = true;
        }

        // Only finished segments count: the slices done so far in the first pass, otherwise the
        // three segments other than the current one.
        var size = (firstPass ? slice : 3) * segmentLength;
        // In later passes the area starts at the segment after the current one, wrapping by the &
        // 3 (slice 3 starts at 0).
        var start = firstPass ? 0 : ((slice + 1) & 3) * segmentLength;

        if (sameLane || (firstPass && slice == 0))
        {
            // Blocks of the current segment computed so far
            size += index;
        }

        // Excludes the block just before the current one in the same lane, or, in another lane at
        // index 0, the last block of the area.
        if (sameLane || index == 0)
        {
            size--;
        }

        // Maps J's low 32 bits onto 1..size with a bias toward recent blocks: e.g. size 8 and low
        // bits 0 gives val 1 and pos start+7, the newest block; low bits near 2^32 give val 8 and
        // pos start.
        var val = x & 0xffffffffUL;
        val *= val;
        val >>= 32;
        val *= (ulong)size;
        val >>= 32;

        val++;

        var pos = (ulong)start + (ulong)size - val;

        // The modulo wraps positions past the lane end back to its start before adding the lane's
        // base offset.
        return (laneLength * refLane) + ((int)(pos % (ulong)laneLength));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static void FillBlock(Span<ulong> previous, Span<ulong> reference, Span<ulong> next)
    {
        // A block is 128 words, that is 1024 bytes; shorter spans make the method return without
        // touching next.
        Span<ulong> temp = stackalloc ulong[128];

        if (previous.Length <= 127 || reference.Length <= 127 || next.Length <= 127)
        {
            return;
        }

        for (var i = 0; i < 128; i++)
        {
            temp[i] = previous[i] ^ reference[i];
            // next keeps the XOR of the inputs so the permuted value can be XORed over it, giving
            // P(R) XOR R.
            next[i] = temp[i];
        }

        Permute(temp);

        for (var i = 0; i < 128; i++)
        {
            next[i] ^= temp[i];
        }
    }

    /// <summary>
    /// Same as FillBlock except the result is XORed into the existing contents of next instead of
    /// replacing them.
    /// </summary>
    private static void FillBlockWithXor(Span<ulong> previous, Span<ulong> reference, Span<ulong> next)
    {
        Span<ulong> temp = stackalloc ulong[128];

        if (previous.Length <= 127 || reference.Length <= 127 || next.Length <= 127)
        {
            return;
        }

        for (var i = 0; i < 128; i++)
        {
            temp[i] = previous[i] ^ reference[i];
            next[i] ^= temp[i];
        }

        Permute(temp);

        for (var i = 0; i < 128; i++)
        {
            next[i] ^= temp[i];
        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static void Permute(Span<ulong> v)
    {
        if (v.Length <= 127)
        {
            return;
        }

        // rows
        for (var i = 0; i < 128; i += 16)
        {
            Round(
                ref v[i], ref v[i + 1], ref v[i + 2], ref v[i + 3],
                ref v[i + 4], ref v[i + 5], ref v[i + 6], ref v[i + 7],
                ref v[i + 8], ref v[i + 9], ref v[i + 10], ref v[i + 11],
                ref v[i + 12], ref v[i + 13], ref v[i + 14], ref v[i + 15]);
        }

        // columns
        for (var i = 0; i < 16; i += 2)
        {
            Round(
                ref v[i], ref v[i + 1], ref v[i + 16], ref v[i + 17],
                ref v[i + 32], ref v[i + 33], ref v[i + 48], ref v[i + 49],
                ref v[i + 64], ref v[i + 65], ref v[i + 80], ref v[i + 81],
                ref v[i + 96], ref v[i + 97], ref v[i + 112], ref v[i + 113]);
        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static void Round(
        ref ulong v0, ref ulong v1, ref ulong v2, ref ulong v3,
        ref ulong v4, ref ulong v5, ref ulong v6, ref ulong v7,
        ref ulong v8, ref ulong v9, ref ulong v10, ref ulong v11,
        ref ulong v12, ref ulong v13, ref ulong v14, ref ulong v15)
    {
        // Four mixes down the columns of the 4x4 word grid, then four along its diagonals.
        Mix(ref v0, ref v4, ref v8, ref v12);
        Mix(ref v1, ref v5, ref v9, ref v13);
        Mix(ref v2, ref v6, ref v10, ref v14);
        Mix(ref v3, ref v7, ref v11, ref v15);

        Mix(ref v0, ref v5, ref v10, ref v15);
        Mix(ref v1, ref v6, ref v11, ref v12);
        Mix(ref v2, ref v7, ref v8, ref v13);
        Mix(ref v3, ref v4, ref v9, ref v14);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static void Mix(ref ulong a, ref ulong b, ref ulong c, ref ulong d)
    {
        // Addition plus twice the product of the low 32 bits of each word; the right rotations are
        // by 32, 24, 16 and 63.
        a += b + (((a & 0xFFFFFFFFUL) * (b & 0xFFFFFFFFUL)) << 1);
        d ^= a;
        d = (d >> 32) ^ (d << 32);
        c += d + (((c & 0xFFFFFFFFUL) * (d & 0xFFFFFFFFUL)) << 1);
        b ^= c;
        b = (b >> 24) ^ (b << 40);

        a += b + (((a & 0xFFFFFFFFUL) * (b & 0xFFFFFFFFUL)) << 1);
        d ^= a;
        d = (d >> 16) ^ (d << 48);
        c += d + (((c & 0xFFFFFFFFUL) * (d & 0xFFFFFFFFUL)) << 1);
        b ^= c;
        b = (b >> 63) ^ (b << 1);
    }

    /// <summary>
    /// H' Function from Argon2.
    /// 
    /// H' is the internally defined variable length hash function.
    /// https://datatracker.ietf.org/doc/html/rfc9106
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static void HashLong(Span<byte> input, Span<byte> output)
    {
        // Every H' result starts from the output length as a 4-byte little-endian prefix to the
        // input.
        Span<byte> lengthBytes = stackalloc byte[4];

        BinaryPrimitives.WriteUInt32LittleEndian(
            lengthBytes,
            (uint)output.Length
            );

        // Outputs up to 64 bytes take one hash of length prefix and input with the digest length
        // set to the output length.
        if (output.Length <= 64)
        {
            var hasher = mynyw.lpupo(Span<byte>.Empty, output.Length);
            try
            {
                mynyw.kolyf(ref hasher, lengthBytes);
                mynyw.kolyf(ref hasher, input);
                mynyw.kxsez(ref hasher, output);
            }
            finally
            {
                hasher.rmmcm();
            }
            return;
        }

        // Number of chained hashes after the first, e.g. 100 bytes gives ((100+31)>>5)-2 = 2.
        var numIterations = ((output.Length + 31) >> 5) - 2;
        var current = output[..64];
        var previous = input;
        var longHasher = mynyw.lpupo(Span<byte>.Empty, 64);
        try
        {
            mynyw.kolyf(ref longHasher, lengthBytes);
            mynyw.kolyf(ref longHasher, previous);
            mynyw.kxsez(ref longHasher, current);
            previous = current;

            // Each new 64-byte hash starts 32 bytes after the previous one, so only the first half
            // of each earlier hash is kept.
            var howMuchHashed = Math.Min(64, output.Length - 32);
            current = output.Slice(32, howMuchHashed);
            var iteration = 1;
            var offset = 64;
            while (iteration < numIterations)
            {
                mynyw.gjzqm(previous, Span<byte>.Empty, current);
                previous = current;

                // For 100 bytes: first hash into [0,64), the loop hashes into [32,96), then
                // current becomes the 36 bytes [64,100).
                howMuchHashed = Math.Min(64, output.Length - offset);
                current = output.Slice(offset, howMuchHashed);

                iteration++;
                offset += 32;
            }
        }
        finally
        {
            longHasher.rmmcm();
        }

        // the last call hashes the remainder
        mynyw.gjzqm(previous, Span<byte>.Empty, current);
    }
}
