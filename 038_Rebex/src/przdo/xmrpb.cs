using System;
using System.Buffers;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;

namespace przdo;

/// <summary> Implementation of the Argon2 password hashing function. </summary>
internal static partial class xmrpb
{
    #region Constants

    public const int sglpx = 1;

    /// <summary> Maximum allowed degree of parallelism. </summary>
    public const int grova = 0xFFFFFF;

    /// <summary> Minimum length of the output hash in bytes. </summary>
    public const int etdpv = 4;

    public const int tidkx = 1;

    public const int scdid = 8;

    public const int ztdpf = 4;

    public const int hehpx = 3;

    public const int vnqel = 2;

    /// <summary> Memory block size in bytes </summary>
    public const int edekd = 1024;

    public const int vqyrl = 128;

    public const int ohxne = 127;

    public const int smosn = 1;

    public const uint gezwg = 19;

    /// <summary> Output length of a single Blake2b hash in bytes. </summary>
    public const int ngsof = 64;

    public const int mnday = 72;

    public const int aqckf = 0;

    public const int fyqpc = 1;

    public const int chkwt = 2;

    public const int johwt = 3;

    public const int lqumy = 4;

    public const int oqnff = 5;

    public const int qbktg = 6;

    #endregion

    #region Private constants

    /// <summary> Little-endian encoding of the value 1. </summary>
    public static readonly Memory<byte> emrzh;

    /// <summary> Little-endian encoding of the value 0. </summary>
    public static readonly Memory<byte> sslot;

    /// <summary> Message for <see cref="NotSupportedException"/> exception. </summary>
    public const string jappb = "Argon2 is not supported on big endian platforms.";

    /// <summary> Message for <see cref="ArgumentOutOfRangeException"/> exaption. </summary>
    public const string sxeva = "DegreeOfParallelim property must have a value between 1 and 16777215.";

    /// <summary> Message for <see cref="ArgumentOutOfRangeException"/> exception. </summary>
    public const string nzrou = "Argument 'outputHash' must have a length greater than 4 bytes.";

    /// <summary> Message for <see cref="ArgumentOutOfRangeException"/> exception. </summary>
    public const string cdged = "Argument 'outputHashSize' must have a length greater than 4 bytes.";

    /// <summary> Message for <see cref="ArgumentOutOfRangeException"/> exception. </summary>
    public const string vgpdu = "Argument 'salt' must have a length greater than 7 bytes.";

    /// <summary> Message for <see cref="ArgumentOutOfRangeException"/> exception. </summary>
    public const string dxfvp = "Iterations property must have a value greater than 0.";

    /// <summary> Masks lower 32-bits of 64-bit unsigned longs. </summary>
    private const ulong srbwv = 0xFFFFFFFFUL;

    private const int pekjd = 2;

    private const int nauoy = 2;

    private const int dpbky = 3;

    private const int fohuz = 1;

    private const int sstrt = vqyrl;

    #endregion

    #region Constructors

    /// <summary>
    /// On big-endian machines this throws, so the whole type becomes unusable. All word and length
    /// handling assumes little-endian layout.
    /// </summary>
    static xmrpb()
    {
        // basic check for BE machine
        if (!BitConverter.IsLittleEndian)
        {
            throw new NotSupportedException(jappb);
        }

        sslot = new byte[ztdpf];

        BinaryPrimitives.WriteUInt32LittleEndian(sslot.Span, 0);

        emrzh = new byte[ztdpf];

        BinaryPrimitives.WriteUInt32LittleEndian(emrzh.Span, 1);
    }

    #endregion

    #region Methods

    /// <summary> Hashes the input password by Argon2 algorithm with changeable parameters. </summary>
    /// <param name="password"> Input password in bytes. </param>
    /// <param name="secret"> Secret in bytes. </param>
    /// <param name="salt"> Salt for password in bytes. </param>
    /// <param name="associatedData"> Optional associated data. </param>
    /// <param name="hashLength"> Length of desired hash in bytes. </param>
    /// <param name="argon2Type"> Argon2 type. </param>
    /// <returns> Crypt string holding the salt and the computed hash. </returns>
    public static string tmani(Span<byte> password, Span<byte> secret, Span<byte> salt, Span<byte> associatedData, int hashLength, xpnbz argon2Type)
    {
        // A default span means "no expected hash", so this call builds a crypt string instead of
        // comparing.
        return HashOrVerify(password, secret, salt, associatedData, hashLength, argon2Type, default(Span<byte>)).gdvph;
    }

    /// <summary> Generates Argon2 hash and compares it to the specified hash string. </summary>
    /// <param name="password"> Input password in bytes. </param>
    /// <param name="secret"> Secret in bytes. </param>
    /// <param name="hash"> Hash string to be verified. </param>
    /// <param name="associatedData"> Optional associated data. </param>
    /// <returns> True if computed and provided cryptStrigns are matching, false otherwise. </returns>
    public static bool fiegl(Span<byte> password, Span<byte> secret, string hash, Span<byte> associatedData)
    {
        // The salt, the type and the expected hash length all come from the stored string, so the
        // recomputed hash matches the stored one's parameters.
        var argon2Type = hcwlv.enthj(hash, out byte[] salt, out byte[] expected);
        return HashOrVerify(password, secret, salt, associatedData, expected.Length, argon2Type, expected).fcnin;
    }


    /// <summary> Generates Argon2 hash and, when an expected hash is given, compares it to the expected hash. </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static fbdbq HashOrVerify(Span<byte> password, Span<byte> secret, Span<byte> salt, Span<byte> associatedData, int hashLength, xpnbz argon2Type, Span<byte> expected = default)
    {
        // Outputs shorter than 4 bytes are rejected before any memory is allocated.
        if (hashLength < etdpv)
        {
            throw new ArgumentOutOfRangeException(bg.ck(62487), bg.ck(62470));
        }

        // create variable for result of argon2
        byte[]? leased = null;
        fbdbq result = default;
        try
        {
            // allocate some byte space that will hold the computed hash
            Span<byte> hash = hashLength <= vqyrl
                       ? stackalloc byte[hashLength]
                       : (leased = ArrayPool<byte>.Shared.Rent(hashLength)).AsSpan(0, hashLength);

            // always clear because this may be from a pool
            if (leased != null)
            {
                // A rented array may still hold bytes from an earlier user of the pool.
                hash.Clear();
            }

            // compute the hash
            rtoow(password, secret, salt, associatedData, argon2Type, hash);

            // if we are not verifying a hash... return a new modular crypt string
            if (expected.IsEmpty)
            {
                // With no expected hash this is a hashing call, and only the crypt string is set
                // on the result.
                result.gdvph = dxnwi.hgkmf(salt, argon2Type, hash);
                return result;
            }

            // Verification sets only the boolean on the result and leaves the string unset.
            result.fcnin = mzwzo.dlyxd(hash, expected);
            return result;
        }
        finally
        {
            // clean our hash
            if (leased != null)
            {
                // The rented buffer is wiped over its full length before it goes back to the pool,
                // so the hash does not outlive the call.
                Array.Clear(leased, 0, leased.Length);
                ArrayPool<byte>.Shared.Return(leased);
            }
        }
    }

    #endregion

    #region Private functions

    /// <summary> Computes the absolute index of the reference block in memory. </summary>
    /// <param name="pseudoRandom"> Pseudo-random value; the upper half selects the lane, the lower half the block. </param>
    /// <param name="pass"> Current pass. </param>
    /// <param name="slice"> Current slice. </param>
    /// <param name="lane"> Current lane. </param>
    /// <param name="index"> Index of the block within the segment. </param>
    /// <param name="segmentLength"> Number of blocks in a segment. </param>
    /// <param name="laneLength"> Number of blocks in a lane. </param>
    /// <param name="lanes"> Number of lanes. </param>
    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    private static int rcfwc(ulong pseudoRandom, int pass, int slice, int lane, int index, int segmentLength, int laneLength, int lanes)
    {
        // The upper 32 bits pick the reference lane by modulo over the lane count; the lower 32
        // bits are used further down to pick the block within that lane.
        var referenceLane = (int)((long)(uint)(pseudoRandom >> 32) % lanes);
        var firstPass = pass == 0;
        var sameLane = referenceLane == lane;

        // In the first slice of the first pass no other lane has any blocks yet, so the reference
        // is forced into the current lane.
        if (firstPass && slice == 0)
        {
            referenceLane = lane;
            sameLane = true;
        }

        // On the first pass only the slices already finished can be referenced. On later passes
        // the three other slices are available, starting just after the current slice.
        var areaSize = (firstPass ? slice : 3) * segmentLength;
        var startPosition = firstPass ? 0 : ((slice + 1) & 3) * segmentLength;

        // Within its own lane the block may also reference blocks already made earlier in this
        // segment.
        if (sameLane)
        {
            areaSize += index;
        }

        // The block just before the current one is left out of the area. When the lane differs and
        // this is the segment's first block, the last block of the other lane's previous segment
        // is left out as well.
        if (sameLane || index == 0)
        {
            areaSize--;
        }

        // The distribution is squared so that recent blocks are picked more often. Relative is 1 +
        // floor(areaSize * floor(J^2 / 2^32) / 2^32), so it lies in 1..areaSize. For example, J =
        // 0x80000000 and areaSize = 100 give floor(J^2 / 2^32) = 0x40000000, then 25, so relative
        // = 26.
        var relative = pseudoRandom & srbwv;
        relative *= relative;
        relative >>= 32;
        relative *= (ulong)areaSize;
        relative >>= 32;
        relative++;

        // This counts back from the end of the area, so the example lands at startPosition + 74.
        // The modulo wraps positions that start in a later slice of the previous pass back into
        // the lane.
        var position = (ulong)startPosition + (ulong)areaSize - relative;
        return referenceLane * laneLength + (int)(position % (ulong)laneLength);
    }

    /// <summary> Fills the output block with P(X xor Y) xor X xor Y. </summary>
    /// <param name="x"> Input block. </param>
    /// <param name="y"> Input block. </param>
    /// <param name="result"> Output block. </param>
    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    private static void ydmdh(Span<ulong> x, Span<ulong> y, Span<ulong> result)
    {
        Span<ulong> r = stackalloc ulong[edekd / sizeof(ulong)];
        // When any block is shorter than 128 words the method returns and leaves the result
        // unchanged.
        if (x.Length <= ohxne || y.Length <= ohxne || result.Length <= ohxne)
        {
            return;
        }

        // The result first holds X xor Y. After the permutation it becomes P(R) xor R.
        for (var i = 0; i < r.Length; i++)
        {
            r[i] = x[i] ^ y[i];
            result[i] = r[i];
        }

        pptdj(r);

        for (var i = 0; i < r.Length; i++)
        {
            result[i] ^= r[i];
        }
    }

    /// <summary> Xors P(X xor Y) xor X xor Y into the output block. </summary>
    /// <param name="x"> Input block. </param>
    /// <param name="y"> Input block. </param>
    /// <param name="result"> Block the outcome is xored into. </param>
    private static void mydjc(Span<ulong> x, Span<ulong> y, Span<ulong> result)
    {
        Span<ulong> r = stackalloc ulong[edekd / sizeof(ulong)];
        // When any block is shorter than 128 words nothing is xored in.
        if (x.Length <= ohxne || y.Length <= ohxne || result.Length <= ohxne)
        {
            return;
        }

        // This xors into the existing result rather than overwriting it, so whatever the output
        // block held before is kept in the mix.
        for (var i = 0; i < r.Length; i++)
        {
            r[i] = x[i] ^ y[i];
            result[i] ^= r[i];
        }

        pptdj(r);

        for (var i = 0; i < r.Length; i++)
        {
            result[i] ^= r[i];
        }
    }

    /// <summary> Applies the permutation P to the rows and then to the columns of a block. </summary>
    /// <param name="p0"> Block of 128 unsigned longs. </param>
    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    private static void pptdj(Span<ulong> p0)
    {
        if (p0.Length <= ohxne)
        {
            return;
        }

        // Pass first: rows.
        for (var i = 0; i < 128; i += 16)
        {
            Round(
                ref p0[i + 0], ref p0[i + 1], ref p0[i + 2], ref p0[i + 3],
                ref p0[i + 4], ref p0[i + 5], ref p0[i + 6], ref p0[i + 7],
                ref p0[i + 8], ref p0[i + 9], ref p0[i + 10], ref p0[i + 11],
                ref p0[i + 12], ref p0[i + 13], ref p0[i + 14], ref p0[i + 15]);
        }

        // Pass second: columns.
        for (var i = 0; i < 16; i += 2)
        {
            Round(
                ref p0[i + 0], ref p0[i + 1], ref p0[i + 16], ref p0[i + 17],
                ref p0[i + 32], ref p0[i + 33], ref p0[i + 48], ref p0[i + 49],
                ref p0[i + 64], ref p0[i + 65], ref p0[i + 80], ref p0[i + 81],
                ref p0[i + 96], ref p0[i + 97], ref p0[i + 112], ref p0[i + 113]);
        }

        static void Round(
            ref ulong v0, ref ulong v1, ref ulong v2, ref ulong v3,
            ref ulong v4, ref ulong v5, ref ulong v6, ref ulong v7,
            ref ulong v8, ref ulong v9, ref ulong v10, ref ulong v11,
            ref ulong v12, ref ulong v13, ref ulong v14, ref ulong v15)
        {
            // The first four calls mix the columns of the 4x4 state; the next four mix its
            // diagonals. Changing the order changes the output.
            Mix(ref v0, ref v4, ref v8, ref v12);
            Mix(ref v1, ref v5, ref v9, ref v13);
            Mix(ref v2, ref v6, ref v10, ref v14);
            Mix(ref v3, ref v7, ref v11, ref v15);
            Mix(ref v0, ref v5, ref v10, ref v15);
            Mix(ref v1, ref v6, ref v11, ref v12);
            Mix(ref v2, ref v7, ref v8, ref v13);
            Mix(ref v3, ref v4, ref v9, ref v14);
        }

        static void Mix(ref ulong a, ref ulong b, ref ulong c, ref ulong d)
        {
            // This is the multiply-add form of the Blake2b G function: a + b + 2 * lo32(a) *
            // lo32(b), with wrap-around on 64-bit overflow.
            a += b + ((a & srbwv) * (b & srbwv) << 1);
            d ^= a;
            // The four rotations of this step go right by 32, 24, 16 and 63 bits.
            d = d >> 32 ^ d << 32;
            c += d + ((c & srbwv) * (d & srbwv) << 1);
            b ^= c;
            b = b >> 24 ^ b << 40;
            a += b + ((a & srbwv) * (b & srbwv) << 1);
            d ^= a;
            d = d >> 16 ^ d << 48;
            c += d + ((c & srbwv) * (d & srbwv) << 1);
            b ^= c;
            b = b >> 63 ^ b << 1;
        }
    }

    /// <summary> Performs the Blake2b long hash to produce variable length output from variable length input. </summary>
    /// <param name="input"> Input in bytes. </param>
    /// <param name="output"> Output in bytes; its length is the requested hash length. </param>
    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    private static void dteur(Span<byte> input, Span<byte> output)
    {
        Span<byte> lengthPrefix = stackalloc byte[4];
        // Each Blake2b call is prefixed with the requested output length as a 4-byte little-endian
        // value.
        BinaryPrimitives.WriteUInt32LittleEndian(lengthPrefix, (uint)output.Length);

        // Outputs of up to 64 bytes take a single Blake2b call sized to the exact output length.
        if (output.Length <= ngsof)
        {
            var state = konhl.xwruw(Span<byte>.Empty, output.Length);
            try
            {
                konhl.lnlyz(ref state, lengthPrefix);
                konhl.lnlyz(ref state, input);
                konhl.ndkmx(ref state, output);
            }
            finally
            {
                state.tafbw();
            }
        }
        else
        {
            // Each intermediate 64-byte hash keeps only its first 32 bytes, because the next hash
            // is written over the other 32. For example, 100 output bytes give rounds = (131 >> 5)
            // - 2 = 2. The hashes then land at [0,64), [32,96) and finally [64,100).
            var rounds = ((output.Length + 31) >> 5) - 2;
            var current = output.Slice(0, ngsof);
            var previous = input;

            var first = konhl.xwruw(Span<byte>.Empty, ngsof);
            try
            {
                konhl.lnlyz(ref first, lengthPrefix);
                konhl.lnlyz(ref first, previous);
                konhl.ndkmx(ref first, current);

                previous = current;
                // The next hash starts 32 bytes in, so the first 32 bytes of the previous hash
                // stay in the output.
                current = output.Slice(32, Math.Min(ngsof, output.Length - 32));

                var offset = ngsof;
                for (var round = 1; round < rounds; round++)
                {
                    konhl.rmvzc(previous, Span<byte>.Empty, current);
                    previous = current;
                    current = output.Slice(offset, Math.Min(ngsof, output.Length - offset));
                    offset += 32;
                }
            }
            finally
            {
                first.tafbw();
            }

            // The last hash can be shorter than 64 bytes. It fills exactly the bytes that remain.
            konhl.rmvzc(previous, Span<byte>.Empty, current);
        }
    }
    #endregion
}
