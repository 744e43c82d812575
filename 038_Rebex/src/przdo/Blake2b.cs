/*
 * Computes the BLAKE2b hash, optionally keyed, with digests of 1 to 64 bytes. Initialize builds a
 * state holding the eight-word chaining value, a two-word byte counter and a pooled 128-byte block
 * buffer. Update streams input through that buffer and compresses full blocks. Finish pads the
 * last block, compresses it with the final flag and copies out the digest. Calls run Initialize,
 * any number of Update calls, then Finish, and Release must return the buffer afterwards, as
 * ComputeHash does. After any nonempty Update the newest block stays buffered, because only Finish
 * knows it is last.
 */
using System;
using System.Buffers;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

#pragma warning disable CA2208
#pragma warning disable CS1573

// ReSharper disable JoinDeclarationAndInitializer

namespace przdo;

internal static class Blake2b
{
    /// <summary>
    /// Width of the chaining value in bytes, as eight 64-bit words; it also bounds the output and
    /// key lengths below.
    /// </summary>
    public const int StateSize = 64;
    /// <summary>
    /// Compress runs twelve unrolled rounds, one per Sigma row below.
    /// </summary>
    public const int RoundCount = 12;
    public const int BlockSize = 128;
    /// <summary>
    /// BlockSizeMask is 127 and picks a length modulo 128, as Update does when splitting input into
    /// whole blocks and a remainder.
    /// </summary>
    public const int BlockSizeMask = BlockSize - 1;
    /// <summary>
    /// Eight-byte words per block: 16 * 8 = 128.
    /// </summary>
    public const int BlockWords = 16;

    public const int MinHashSize = 1;
    public const int MaxHashSize = StateSize;

    public const int MinKeySize = 0;
    public const int MaxKeySize = StateSize;

    /// <summary>
    /// Compress XORs one of these into working word 14: zero for intermediate blocks, all ones only
    /// for the block that Finish compresses.
    /// </summary>
    public const ulong NotFinalFlag = 0UL;
    public const ulong FinalFlag = 0xFFFFFFFFFFFFFFFFUL;

    /// <summary>
    /// Right-rotation amounts used by G, in the order of its four rotate steps.
    /// </summary>
    public const int Rotation1 = 32;
    public const int Rotation2 = 24;
    public const int Rotation3 = 16;
    public const int Rotation4 = 63;

    /// <summary>
    /// Starting chaining words: Initialize copies them into the hash, and Compress loads them into
    /// working words 8 to 15 for every block.
    /// </summary>
    public const ulong IV0 = 0x6A09E667F3BCC908;
    public const ulong IV1 = 0xBB67AE8584CAA73B;
    public const ulong IV2 = 0x3C6EF372FE94F82B;
    public const ulong IV3 = 0xA54FF53A5F1D36F1;
    public const ulong IV4 = 0x510E527FADE682D1;
    public const ulong IV5 = 0x9B05688C2B3E6C1F;
    public const ulong IV6 = 0x1F83D9ABFB41BD6B;
    public const ulong IV7 = 0x5BE0CD19137E2179;

    /// <summary>
    /// Message schedule: row r lists which of the 16 block words the G calls read in round r, two
    /// per call. Rows 10 and 11 repeat rows 0 and 1.
    /// </summary>
    public const int Sigma0_0 = 0;
    public const int Sigma0_1 = 1;
    public const int Sigma0_2 = 2;
    public const int Sigma0_3 = 3;
    public const int Sigma0_4 = 4;
    public const int Sigma0_5 = 5;
    public const int Sigma0_6 = 6;
    public const int Sigma0_7 = 7;
    public const int Sigma0_8 = 8;
    public const int Sigma0_9 = 9;
    public const int Sigma0_10 = 10;
    public const int Sigma0_11 = 11;
    public const int Sigma0_12 = 12;
    public const int Sigma0_13 = 13;
    public const int Sigma0_14 = 14;
    public const int Sigma0_15 = 15;

    public const int Sigma1_0 = 14;
    public const int Sigma1_1 = 10;
    public const int Sigma1_2 = 4;
    public const int Sigma1_3 = 8;
    public const int Sigma1_4 = 9;
    public const int Sigma1_5 = 15;
    public const int Sigma1_6 = 13;
    public const int Sigma1_7 = 6;
    public const int Sigma1_8 = 1;
    public const int Sigma1_9 = 12;
    public const int Sigma1_10 = 0;
    public const int Sigma1_11 = 2;
    public const int Sigma1_12 = 11;
    public const int Sigma1_13 = 7;
    public const int Sigma1_14 = 5;
    public const int Sigma1_15 = 3;

    public const int Sigma2_0 = 11;
    public const int Sigma2_1 = 8;
    public const int Sigma2_2 = 12;
    public const int Sigma2_3 = 0;
    public const int Sigma2_4 = 5;
    public const int Sigma2_5 = 2;
    public const int Sigma2_6 = 15;
    public const int Sigma2_7 = 13;
    public const int Sigma2_8 = 10;
    public const int Sigma2_9 = 14;
    public const int Sigma2_10 = 3;
    public const int Sigma2_11 = 6;
    public const int Sigma2_12 = 7;
    public const int Sigma2_13 = 1;
    public const int Sigma2_14 = 9;
    public const int Sigma2_15 = 4;

    public const int Sigma3_0 = 7;
    public const int Sigma3_1 = 9;
    public const int Sigma3_2 = 3;
    public const int Sigma3_3 = 1;
    public const int Sigma3_4 = 13;
    public const int Sigma3_5 = 12;
    public const int Sigma3_6 = 11;
    public const int Sigma3_7 = 14;
    public const int Sigma3_8 = 2;
    public const int Sigma3_9 = 6;
    public const int Sigma3_10 = 5;
    public const int Sigma3_11 = 10;
    public const int Sigma3_12 = 4;
    public const int Sigma3_13 = 0;
    public const int Sigma3_14 = 15;
    public const int Sigma3_15 = 8;

    public const int Sigma4_0 = 9;
    public const int Sigma4_1 = 0;
    public const int Sigma4_2 = 5;
    public const int Sigma4_3 = 7;
    public const int Sigma4_4 = 2;
    public const int Sigma4_5 = 4;
    public const int Sigma4_6 = 10;
    public const int Sigma4_7 = 15;
    public const int Sigma4_8 = 14;
    public const int Sigma4_9 = 1;
    public const int Sigma4_10 = 11;
    public const int Sigma4_11 = 12;
    public const int Sigma4_12 = 6;
    public const int Sigma4_13 = 8;
    public const int Sigma4_14 = 3;
    public const int Sigma4_15 = 13;

    public const int Sigma5_0 = 2;
    public const int Sigma5_1 = 12;
    public const int Sigma5_2 = 6;
    public const int Sigma5_3 = 10;
    public const int Sigma5_4 = 0;
    public const int Sigma5_5 = 11;
    public const int Sigma5_6 = 8;
    public const int Sigma5_7 = 3;
    public const int Sigma5_8 = 4;
    public const int Sigma5_9 = 13;
    public const int Sigma5_10 = 7;
    public const int Sigma5_11 = 5;
    public const int Sigma5_12 = 15;
    public const int Sigma5_13 = 14;
    public const int Sigma5_14 = 1;
    public const int Sigma5_15 = 9;

    public const int Sigma6_0 = 12;
    public const int Sigma6_1 = 5;
    public const int Sigma6_2 = 1;
    public const int Sigma6_3 = 15;
    public const int Sigma6_4 = 14;
    public const int Sigma6_5 = 13;
    public const int Sigma6_6 = 4;
    public const int Sigma6_7 = 10;
    public const int Sigma6_8 = 0;
    public const int Sigma6_9 = 7;
    public const int Sigma6_10 = 6;
    public const int Sigma6_11 = 3;
    public const int Sigma6_12 = 9;
    public const int Sigma6_13 = 2;
    public const int Sigma6_14 = 8;
    public const int Sigma6_15 = 11;

    public const int Sigma7_0 = 13;
    public const int Sigma7_1 = 11;
    public const int Sigma7_2 = 7;
    public const int Sigma7_3 = 14;
    public const int Sigma7_4 = 12;
    public const int Sigma7_5 = 1;
    public const int Sigma7_6 = 3;
    public const int Sigma7_7 = 9;
    public const int Sigma7_8 = 5;
    public const int Sigma7_9 = 0;
    public const int Sigma7_10 = 15;
    public const int Sigma7_11 = 4;
    public const int Sigma7_12 = 8;
    public const int Sigma7_13 = 6;
    public const int Sigma7_14 = 2;
    public const int Sigma7_15 = 10;

    public const int Sigma8_0 = 6;
    public const int Sigma8_1 = 15;
    public const int Sigma8_2 = 14;
    public const int Sigma8_3 = 9;
    public const int Sigma8_4 = 11;
    public const int Sigma8_5 = 3;
    public const int Sigma8_6 = 0;
    public const int Sigma8_7 = 8;
    public const int Sigma8_8 = 12;
    public const int Sigma8_9 = 2;
    public const int Sigma8_10 = 13;
    public const int Sigma8_11 = 7;
    public const int Sigma8_12 = 1;
    public const int Sigma8_13 = 4;
    public const int Sigma8_14 = 10;
    public const int Sigma8_15 = 5;

    public const int Sigma9_0 = 10;
    public const int Sigma9_1 = 2;
    public const int Sigma9_2 = 8;
    public const int Sigma9_3 = 4;
    public const int Sigma9_4 = 7;
    public const int Sigma9_5 = 6;
    public const int Sigma9_6 = 1;
    public const int Sigma9_7 = 5;
    public const int Sigma9_8 = 15;
    public const int Sigma9_9 = 11;
    public const int Sigma9_10 = 9;
    public const int Sigma9_11 = 14;
    public const int Sigma9_12 = 3;
    public const int Sigma9_13 = 12;
    public const int Sigma9_14 = 13;
    public const int Sigma9_15 = 0;

    public const int Sigma10_0 = 0;
    public const int Sigma10_1 = 1;
    public const int Sigma10_2 = 2;
    public const int Sigma10_3 = 3;
    public const int Sigma10_4 = 4;
    public const int Sigma10_5 = 5;
    public const int Sigma10_6 = 6;
    public const int Sigma10_7 = 7;
    public const int Sigma10_8 = 8;
    public const int Sigma10_9 = 9;
    public const int Sigma10_10 = 10;
    public const int Sigma10_11 = 11;
    public const int Sigma10_12 = 12;
    public const int Sigma10_13 = 13;
    public const int Sigma10_14 = 14;
    public const int Sigma10_15 = 15;

    public const int Sigma11_0 = 14;
    public const int Sigma11_1 = 10;
    public const int Sigma11_2 = 4;
    public const int Sigma11_3 = 8;
    public const int Sigma11_4 = 9;
    public const int Sigma11_5 = 15;
    public const int Sigma11_6 = 13;
    public const int Sigma11_7 = 6;
    public const int Sigma11_8 = 1;
    public const int Sigma11_9 = 12;
    public const int Sigma11_10 = 0;
    public const int Sigma11_11 = 2;
    public const int Sigma11_12 = 11;
    public const int Sigma11_13 = 7;
    public const int Sigma11_14 = 5;
    public const int Sigma11_15 = 3;

    public static readonly byte[] EmptyKey;

    public const string BigEndianNotSupported = "Blake2b is not supported on big endian platforms.";

    /// <summary>
    /// Shifting a length right by 7 gives whole 128-byte blocks, since 2^7 = 128.
    /// </summary>
    private const int BlockSizeShift = 7;

    /// <summary>
    /// Runs once before the class is first used. Callers see the big-endian throw wrapped in a
    /// TypeInitializationException. The check exists because the byte-to-ulong casts read words in
    /// machine order, and the digest copy reads H0..H7 as bytes.
    /// </summary>
    static Blake2b()
    {
        EmptyKey = new byte[0];
        if (!BitConverter.IsLittleEndian)
        {
            throw new NotSupportedException(BigEndianNotSupported);
        }
    }

    /// <summary>
    /// One-shot hash where output.Length selects the digest size, so it must be 1..64 or Initialize
    /// throws. The finally block returns the pooled buffer even when Update or Finish throws.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static void ComputeHash(Span<byte> input, Span<byte> key, Span<byte> output)
    {
        Blake2bState state;

        state = Initialize(key, output.Length);

        try
        {
            Update(ref state, input);

            Finish(ref state, output);
        }
        finally
        {
            state.Release();
        }
    }

    /// <summary>
    /// Validates the sizes and folds them into the first chaining word. For a keyed hash it also
    /// preloads the key as a full, zero-padded first block. The returned state owns a rented buffer
    /// that the caller must Release.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static Blake2bState Initialize(Span<byte> key, int outlen)
    {
        Blake2bHash p;
        Blake2bState s;

        // outlen must lie in 1..64, the number of bytes the chaining value can supply; zero and
        // negative values are rejected too.
        if (outlen is <= 0 or > StateSize)
        {
            throw new ArgumentOutOfRangeException(nameof(outlen));
        }

        // Keys may be 0..64 bytes; an empty key gives an unkeyed hash with no key block.
        if (key.Length > StateSize)
        {
            throw new ArgumentOutOfRangeException($"'key.Length' was '{key.Length}'.");
        }

        p = new Blake2bHash(IV0, IV1, IV2, IV3, IV4, IV5, IV6, IV7);
        // Mixes the key length, the digest length and fixed parameter bytes into H0. For a 32-byte
        // key and a 64-byte output this XORs in 0x01010000 ^ 0x2000 ^ 0x40 = 0x01012040.
        p.H0 ^= (ulong)(0x01010000 ^ (key.Length << 8) ^ outlen);

        // Counters start at zero; the constructor rents and zeroes the block buffer.
        s = new Blake2bState(p, outlen, 0, 0);

        // The key fills the start of the zeroed buffer, and BufferLength is set to a full block,
        // so the key counts as a padded 128-byte block. The next nonempty Update compresses it as
        // non-final; if no input follows, Finish compresses it as the final block.
        if (!key.IsEmpty)
        {
            Unsafe.CopyBlockUnaligned(ref s.BufferSpan[0], in key[0], (uint)key.Length);
            s.BufferLength = BlockSize;
        }

        return s;
    }

    /// <summary>
    /// Absorbs input in chunks of any size, and the result matches a single call with the
    /// concatenated bytes. The last block seen is left in the buffer for Finish.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static void Update(ref Blake2bState state, ReadOnlySpan<byte> input)
    {
        ReadOnlySpan<byte> mib;
        ReadOnlySpan<ulong> mibk;
        Span<byte> zq;
        int secFull;
        int secRest;

        // Empty input returns early, so a full buffered block is not compressed as non-final when
        // it may turn out to be the last.
        if (input.Length == 0)
        {
            return;
        }

        mib = input;
        zq = state.BufferSpan;

        // A full buffer, left by Initialize or by an earlier call, is now known not to be last
        // because more input follows, so it is compressed before anything else.
        if (state.BufferLength == BlockSize)
        {
            // IncrementCounter
            state.Counter0 += BlockSize;
            // The 128-bit counter is bumped by the block length before compressing. If Counter0
            // wrapped it is now below 128, so a carry goes into Counter1; for example, 2^64 - 64
            // plus 128 wraps to 64.
            if (state.Counter0 < BlockSize)
            {
                state.Counter1 += 1;
            }

            // Compress
            Compress(MemoryMarshal.Cast<byte, ulong>(zq), ref state, ref state.Hash, NotFinalFlag);

            state.BufferLength = 0;
        }

        // Tops up a partial buffer first. With BufferLength 100 and 50 new bytes, fill is 28:
        // those 28 bytes complete the block, which is compressed, and the remaining 22 bytes go to
        // the code below.
        if (state.BufferLength != 0)
        {
            int fill;
            Span<byte> tail;

            fill = BlockSize - state.BufferLength;
            tail = zq.Slice(state.BufferLength);

            // Input that fits, including input that exactly fills the block, is only buffered. A
            // block completed here stays uncompressed until more input or Finish arrives.
            if (mib.Length <= fill)
            {
                Unsafe.CopyBlockUnaligned(ref tail[0], in MemoryMarshal.GetReference(mib), (uint)mib.Length);
                state.BufferLength += mib.Length;
                return;
            }

            Unsafe.CopyBlockUnaligned(ref tail[0], in MemoryMarshal.GetReference(mib), (uint)fill);

            // IncrementCounter
            state.Counter0 += BlockSize;
            if (state.Counter0 < BlockSize)
            {
                state.Counter1 += 1;
            }

            // Compress
            Compress(MemoryMarshal.Cast<byte, ulong>(zq), ref state, ref state.Hash, NotFinalFlag);

            // Drops the consumed bytes; the rest is nonempty because mib.Length exceeded fill.
            mib = mib.Slice(fill);
            state.BufferLength = 0;
        }

        // Splits what remains into whole blocks and a remainder: 300 bytes give secFull = 2 and
        // secRest = 44.
        secFull = mib.Length >> BlockSizeShift;
        secRest = mib.Length & BlockSizeMask;

        // An exact multiple of 128 holds back its last whole block as the remainder. For 256
        // bytes, one block is compressed and 128 bytes are buffered, so Finish still has a block
        // to flag as final.
        if (secRest == 0 && secFull > 0)
        {
            secRest = BlockSize;
            secFull -= 1;
        }

        // Reinterprets the bytes as words in place. The cast drops trailing bytes that do not fill
        // a word; only the remainder copy below reads those.
        mibk = MemoryMarshal.Cast<byte, ulong>(mib);
        for (var i = 0; i < secFull; i++)
        {
            // Each iteration takes the next 16 words straight from the input, with no copy into
            // the buffer.
            ReadOnlySpan<ulong> inp = mibk.Slice(0, BlockWords);
            mibk = mibk.Slice(BlockWords);

            // IncrementCounter
            state.Counter0 += BlockSize;
            if (state.Counter0 < BlockSize)
            {
                state.Counter1 += 1;
            }

            // Compress
            Compress(inp, ref state, ref state.Hash, NotFinalFlag);
        }

        // BufferLength is zero on every path that reaches this point, so the remainder lands at
        // the start of the buffer and BufferLength ends equal to secRest.
        if (secRest > 0)
        {
            ReadOnlySpan<byte> rest;

            // The remainder is the tail of mib, after the secFull blocks consumed above.
            rest = mib.Slice(mib.Length - secRest);

            Unsafe.CopyBlockUnaligned(ref zq[0], in MemoryMarshal.GetReference(rest), (uint)secRest);
            state.BufferLength += secRest;
        }
    }

    /// <summary>
    /// Counts the buffered bytes, zero-pads the block, compresses it with the final flag and copies
    /// the first output.Length bytes of the chaining value. The buffer is not released here; the
    /// caller does that.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static void Finish(ref Blake2bState state, Span<byte> output)
    {
        Span<byte> zq;

        zq = state.BufferSpan;

        {
            ulong increment;
            // Increment counter
            increment = (ulong)state.BufferLength;
            state.Counter0 += increment;
            // Same carry test as in Update, compared against the amount just added.
            if (state.Counter0 < increment)
            {
                state.Counter1++;
            }

            // Pad with zeros
            zq.Slice(state.BufferLength).Clear();
        }

        Compress(MemoryMarshal.Cast<byte, ulong>(zq), ref state, ref state.Hash, FinalFlag);

        // Copies H0..H7 as bytes through FirstByte, low byte of each word first on little-endian
        // machines; a 32-byte output takes H0..H3.
        Unsafe.CopyBlockUnaligned(ref output[0], in state.Hash.FirstByte, (uint)output.Length);
    }

    /// <summary>
    /// Mixes four working words with two message words in two add-xor-rotate passes. The first pass
    /// rotates right by 32 and 24, the second by 16 and 63.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static void G(ref ulong a, ref ulong b, ref ulong c, ref ulong d, ulong x, ulong y)
    {
        a += b + x;
        d ^= a;
        // Shifting right by n and left by 64 - n forms a right rotation by n.
        d = (d >> Rotation1) | (d << (64 - Rotation1));
        c += d;
        b ^= c;
        b = (b >> Rotation2) | (b << (64 - Rotation2));
        a += b + y;
        d ^= a;
        d = (d >> Rotation3) | (d << (64 - Rotation3));
        c += d;
        b ^= c;
        b = (b >> Rotation4) | (b << (64 - Rotation4));
    }

    /// <summary>
    /// Compresses the 16-word block m into the chaining value s, taking the counter from iz and the
    /// final flag from lastNode_f1. Sixteen working words start as the chaining value plus the
    /// starting words. Twelve rounds then mix them, and the two halves are folded back into s.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    private static void Compress(ReadOnlySpan<ulong> m, ref Blake2bState iz, ref Blake2bHash s, ulong lastNode_f1)
    {
        ulong t0;
        ulong t1;

        // Callers bump the counter before calling, so it already includes this block.
        t0 = iz.Counter0;
        t1 = iz.Counter1;

        ulong v0 = s.H0;
        ulong v1 = s.H1;
        ulong v2 = s.H2;
        ulong v3 = s.H3;
        ulong v4 = s.H4;
        ulong v5 = s.H5;
        ulong v6 = s.H6;
        ulong v7 = s.H7;
        ulong v8 = IV0;
        ulong v9 = IV1;
        ulong v10 = IV2;
        ulong v11 = IV3;
        // The counter words and the flag go into words 12, 13 and 14. Equal blocks at different
        // offsets, or a final versus a non-final block, therefore compress differently.
        ulong v12 = IV4 ^ t0;
        ulong v13 = IV5 ^ t1;
        ulong v14 = IV6 ^ lastNode_f1;
        ulong v15 = IV7;

        // Each round calls G on four columns, (0,4,8,12) through (3,7,11,15). It then calls G on
        // four diagonals: (0,5,10,15), (1,6,11,12), (2,7,8,13) and (3,4,9,14). Message words are
        // read in the order of that round's Sigma row.
        G(ref v0, ref v4, ref v8, ref v12, m[Sigma0_0], m[Sigma0_1]);
        G(ref v1, ref v5, ref v9, ref v13, m[Sigma0_2], m[Sigma0_3]);
        G(ref v2, ref v6, ref v10, ref v14, m[Sigma0_4], m[Sigma0_5]);
        G(ref v3, ref v7, ref v11, ref v15, m[Sigma0_6], m[Sigma0_7]);
        G(ref v0, ref v5, ref v10, ref v15, m[Sigma0_8], m[Sigma0_9]);
        G(ref v1, ref v6, ref v11, ref v12, m[Sigma0_10], m[Sigma0_11]);
        G(ref v2, ref v7, ref v8, ref v13, m[Sigma0_12], m[Sigma0_13]);
        G(ref v3, ref v4, ref v9, ref v14, m[Sigma0_14], m[Sigma0_15]);

        G(ref v0, ref v4, ref v8, ref v12, m[Sigma1_0], m[Sigma1_1]);
        G(ref v1, ref v5, ref v9, ref v13, m[Sigma1_2], m[Sigma1_3]);
        G(ref v2, ref v6, ref v10, ref v14, m[Sigma1_4], m[Sigma1_5]);
        G(ref v3, ref v7, ref v11, ref v15, m[Sigma1_6], m[Sigma1_7]);
        G(ref v0, ref v5, ref v10, ref v15, m[Sigma1_8], m[Sigma1_9]);
        G(ref v1, ref v6, ref v11, ref v12, m[Sigma1_10], m[Sigma1_11]);
        G(ref v2, ref v7, ref v8, ref v13, m[Sigma1_12], m[Sigma1_13]);
        G(ref v3, ref v4, ref v9, ref v14, m[Sigma1_14], m[Sigma1_15]);

        G(ref v0, ref v4, ref v8, ref v12, m[Sigma2_0], m[Sigma2_1]);
        G(ref v1, ref v5, ref v9, ref v13, m[Sigma2_2], m[Sigma2_3]);
        G(ref v2, ref v6, ref v10, ref v14, m[Sigma2_4], m[Sigma2_5]);
        G(ref v3, ref v7, ref v11, ref v15, m[Sigma2_6], m[Sigma2_7]);
        G(ref v0, ref v5, ref v10, ref v15, m[Sigma2_8], m[Sigma2_9]);
        G(ref v1, ref v6, ref v11, ref v12, m[Sigma2_10], m[Sigma2_11]);
        G(ref v2, ref v7, ref v8, ref v13, m[Sigma2_12], m[Sigma2_13]);
        G(ref v3, ref v4, ref v9, ref v14, m[Sigma2_14], m[Sigma2_15]);

        G(ref v0, ref v4, ref v8, ref v12, m[Sigma3_0], m[Sigma3_1]);
        G(ref v1, ref v5, ref v9, ref v13, m[Sigma3_2], m[Sigma3_3]);
        G(ref v2, ref v6, ref v10, ref v14, m[Sigma3_4], m[Sigma3_5]);
        G(ref v3, ref v7, ref v11, ref v15, m[Sigma3_6], m[Sigma3_7]);
        G(ref v0, ref v5, ref v10, ref v15, m[Sigma3_8], m[Sigma3_9]);
        G(ref v1, ref v6, ref v11, ref v12, m[Sigma3_10], m[Sigma3_11]);
        G(ref v2, ref v7, ref v8, ref v13, m[Sigma3_12], m[Sigma3_13]);
        G(ref v3, ref v4, ref v9, ref v14, m[Sigma3_14], m[Sigma3_15]);

        G(ref v0, ref v4, ref v8, ref v12, m[Sigma4_0], m[Sigma4_1]);
        G(ref v1, ref v5, ref v9, ref v13, m[Sigma4_2], m[Sigma4_3]);
        G(ref v2, ref v6, ref v10, ref v14, m[Sigma4_4], m[Sigma4_5]);
        G(ref v3, ref v7, ref v11, ref v15, m[Sigma4_6], m[Sigma4_7]);
        G(ref v0, ref v5, ref v10, ref v15, m[Sigma4_8], m[Sigma4_9]);
        G(ref v1, ref v6, ref v11, ref v12, m[Sigma4_10], m[Sigma4_11]);
        G(ref v2, ref v7, ref v8, ref v13, m[Sigma4_12], m[Sigma4_13]);
        G(ref v3, ref v4, ref v9, ref v14, m[Sigma4_14], m[Sigma4_15]);

        G(ref v0, ref v4, ref v8, ref v12, m[Sigma5_0], m[Sigma5_1]);
        G(ref v1, ref v5, ref v9, ref v13, m[Sigma5_2], m[Sigma5_3]);
        G(ref v2, ref v6, ref v10, ref v14, m[Sigma5_4], m[Sigma5_5]);
        G(ref v3, ref v7, ref v11, ref v15, m[Sigma5_6], m[Sigma5_7]);
        G(ref v0, ref v5, ref v10, ref v15, m[Sigma5_8], m[Sigma5_9]);
        G(ref v1, ref v6, ref v11, ref v12, m[Sigma5_10], m[Sigma5_11]);
        G(ref v2, ref v7, ref v8, ref v13, m[Sigma5_12], m[Sigma5_13]);
        G(ref v3, ref v4, ref v9, ref v14, m[Sigma5_14], m[Sigma5_15]);

        G(ref v0, ref v4, ref v8, ref v12, m[Sigma6_0], m[Sigma6_1]);
        G(ref v1, ref v5, ref v9, ref v13, m[Sigma6_2], m[Sigma6_3]);
        G(ref v2, ref v6, ref v10, ref v14, m[Sigma6_4], m[Sigma6_5]);
        G(ref v3, ref v7, ref v11, ref v15, m[Sigma6_6], m[Sigma6_7]);
        G(ref v0, ref v5, ref v10, ref v15, m[Sigma6_8], m[Sigma6_9]);
        G(ref v1, ref v6, ref v11, ref v12, m[Sigma6_10], m[Sigma6_11]);
        G(ref v2, ref v7, ref v8, ref v13, m[Sigma6_12], m[Sigma6_13]);
        G(ref v3, ref v4, ref v9, ref v14, m[Sigma6_14], m[Sigma6_15]);

        G(ref v0, ref v4, ref v8, ref v12, m[Sigma7_0], m[Sigma7_1]);
        G(ref v1, ref v5, ref v9, ref v13, m[Sigma7_2], m[Sigma7_3]);
        G(ref v2, ref v6, ref v10, ref v14, m[Sigma7_4], m[Sigma7_5]);
        G(ref v3, ref v7, ref v11, ref v15, m[Sigma7_6], m[Sigma7_7]);
        G(ref v0, ref v5, ref v10, ref v15, m[Sigma7_8], m[Sigma7_9]);
        G(ref v1, ref v6, ref v11, ref v12, m[Sigma7_10], m[Sigma7_11]);
        G(ref v2, ref v7, ref v8, ref v13, m[Sigma7_12], m[Sigma7_13]);
        G(ref v3, ref v4, ref v9, ref v14, m[Sigma7_14], m[Sigma7_15]);

        G(ref v0, ref v4, ref v8, ref v12, m[Sigma8_0], m[Sigma8_1]);
        G(ref v1, ref v5, ref v9, ref v13, m[Sigma8_2], m[Sigma8_3]);
        G(ref v2, ref v6, ref v10, ref v14, m[Sigma8_4], m[Sigma8_5]);
        G(ref v3, ref v7, ref v11, ref v15, m[Sigma8_6], m[Sigma8_7]);
        G(ref v0, ref v5, ref v10, ref v15, m[Sigma8_8], m[Sigma8_9]);
        G(ref v1, ref v6, ref v11, ref v12, m[Sigma8_10], m[Sigma8_11]);
        G(ref v2, ref v7, ref v8, ref v13, m[Sigma8_12], m[Sigma8_13]);
        G(ref v3, ref v4, ref v9, ref v14, m[Sigma8_14], m[Sigma8_15]);

        G(ref v0, ref v4, ref v8, ref v12, m[Sigma9_0], m[Sigma9_1]);
        G(ref v1, ref v5, ref v9, ref v13, m[Sigma9_2], m[Sigma9_3]);
        G(ref v2, ref v6, ref v10, ref v14, m[Sigma9_4], m[Sigma9_5]);
        G(ref v3, ref v7, ref v11, ref v15, m[Sigma9_6], m[Sigma9_7]);
        G(ref v0, ref v5, ref v10, ref v15, m[Sigma9_8], m[Sigma9_9]);
        G(ref v1, ref v6, ref v11, ref v12, m[Sigma9_10], m[Sigma9_11]);
        G(ref v2, ref v7, ref v8, ref v13, m[Sigma9_12], m[Sigma9_13]);
        G(ref v3, ref v4, ref v9, ref v14, m[Sigma9_14], m[Sigma9_15]);

        // Rounds 10 and 11 read their message words in the same order as rounds 0 and 1.
        G(ref v0, ref v4, ref v8, ref v12, m[Sigma10_0], m[Sigma10_1]);
        G(ref v1, ref v5, ref v9, ref v13, m[Sigma10_2], m[Sigma10_3]);
        G(ref v2, ref v6, ref v10, ref v14, m[Sigma10_4], m[Sigma10_5]);
        G(ref v3, ref v7, ref v11, ref v15, m[Sigma10_6], m[Sigma10_7]);
        G(ref v0, ref v5, ref v10, ref v15, m[Sigma10_8], m[Sigma10_9]);
        G(ref v1, ref v6, ref v11, ref v12, m[Sigma10_10], m[Sigma10_11]);
        G(ref v2, ref v7, ref v8, ref v13, m[Sigma10_12], m[Sigma10_13]);
        G(ref v3, ref v4, ref v9, ref v14, m[Sigma10_14], m[Sigma10_15]);

        G(ref v0, ref v4, ref v8, ref v12, m[Sigma11_0], m[Sigma11_1]);
        G(ref v1, ref v5, ref v9, ref v13, m[Sigma11_2], m[Sigma11_3]);
        G(ref v2, ref v6, ref v10, ref v14, m[Sigma11_4], m[Sigma11_5]);
        G(ref v3, ref v7, ref v11, ref v15, m[Sigma11_6], m[Sigma11_7]);
        G(ref v0, ref v5, ref v10, ref v15, m[Sigma11_8], m[Sigma11_9]);
        G(ref v1, ref v6, ref v11, ref v12, m[Sigma11_10], m[Sigma11_11]);
        G(ref v2, ref v7, ref v8, ref v13, m[Sigma11_12], m[Sigma11_13]);
        G(ref v3, ref v4, ref v9, ref v14, m[Sigma11_14], m[Sigma11_15]);

        // Feed-forward: each chaining word absorbs its working word and the one eight places
        // later.
        s.H0 ^= v0 ^ v8;
        s.H1 ^= v1 ^ v9;
        s.H2 ^= v2 ^ v10;
        s.H3 ^= v3 ^ v11;
        s.H4 ^= v4 ^ v12;
        s.H5 ^= v5 ^ v13;
        s.H6 ^= v6 ^ v14;
        s.H7 ^= v7 ^ v15;
    }

    /// <summary>
    /// Mutable hashing state passed by ref through Update, Finish and Compress. A by-value copy
    /// refers to the same rented array as the original.
    /// </summary>
    internal struct Blake2bState
    {
        public Blake2bHash Hash;
        public int OutputLength;
        /// <summary>
        /// Counter0 and Counter1 are the low and high words of the count of bytes compressed so
        /// far.
        /// </summary>
        public ulong Counter0;
        public ulong Counter1;
        /// <summary>
        /// A 128-byte window on rentedBuffer; the rented array itself may be longer.
        /// </summary>
        public Memory<byte> Buffer;
        /// <summary>
        /// Filled bytes of Buffer, from 0 to 128. A value of 128 means a full block waiting to be
        /// compressed.
        /// </summary>
        public int BufferLength;

        private byte[]? rentedBuffer; //to be returned to the array pool, or null

        /// <summary>
        /// buf_p2 and buf_p3 seed the counters. The rented array is zeroed because pooled arrays
        /// may hold earlier contents, and a key block relies on zero padding past the key.
        /// </summary>
        public Blake2bState(Blake2bHash p, int outlen, ulong buf_p2, ulong buf_p3)
        {
            Hash = p;
            OutputLength = outlen;
            Counter0 = buf_p2;
            Counter1 = buf_p3;

            rentedBuffer = ArrayPool<byte>.Shared.Rent(BlockSize);
            Array.Clear(rentedBuffer, 0, rentedBuffer.Length);

            Buffer = rentedBuffer.AsMemory(0, BlockSize);
            BufferLength = 0;
        }

        public Span<byte> BufferSpan => Buffer.Span;

        /// <summary>
        /// Zeroes the rented array and returns it to the pool. The compare-exchange nulls the field
        /// first, so a second Release on the same instance finds null and does nothing.
        /// </summary>
        public void Release()
        {
            byte[]? toClear;

            toClear = rentedBuffer;
            if (toClear != null)
            {
                toClear = Interlocked.CompareExchange(ref rentedBuffer, null, toClear);
                if (toClear != null)
                {
                    Array.Clear(toClear, 0, toClear.Length);
                    ArrayPool<byte>.Shared.Return(toClear);
                }
            }
        }
    }

    /// <summary>
    /// Packs the eight chaining words into exactly 64 bytes with no gaps, so the words can be read
    /// as one run of bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = StateSize)]
    internal struct Blake2bHash
    {
        /// <summary>
        /// Overlays the first byte of H0, giving Finish a byte reference to the start of the whole
        /// 64-byte block.
        /// </summary>
        [FieldOffset(0)] public byte FirstByte;

        [FieldOffset(0)]
        public ulong H0;

        [FieldOffset(8)]
        public ulong H1;

        [FieldOffset(16)]
        public ulong H2;

        [FieldOffset(24)]
        public ulong H3;

        [FieldOffset(32)]
        public ulong H4;

        [FieldOffset(40)]
        public ulong H5;

        [FieldOffset(48)]
        public ulong H6;

        [FieldOffset(56)]
        public ulong H7;

        public Blake2bHash(ulong h0, ulong h1, ulong h2, ulong h3, ulong h4, ulong h5, ulong h6, ulong h7)
        {
            H0 = h0;
            H1 = h1;
            H2 = h2;
            H3 = h3;
            H4 = h4;
            H5 = h5;
            H6 = h6;
            H7 = h7;
        }
    }
}
