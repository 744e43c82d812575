using System;
using System.Buffers;
using System.Security.Cryptography;
using Rebex;

namespace przdo
{

internal static class hzjtq
{
    /// <summary>
    /// Generates a pseudorandom key.
    /// </summary>
    /// <param name="salt">Salt to be used in key generation.</param>
    /// <param name="inputKeyMaterial">Input keying material.</param>
    /// <param name="saltLength">The length, in bytes, of the zero salt used when no salt is given.</param>
    /// <param name="hashAlgorithm">Hash algorithm.</param>
    /// <returns>The generated key.</returns>
    public static kgxoc hxenb(ArrayView<byte> salt, mvnro inputKeyMaterial, int saltLength, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm)
    {
        // The platform implementation is used whenever it supports the algorithm. It treats a null
        // salt as a zero salt of hash length, so an empty salt is passed as null.
        if (IsSupportedByFramework(hashAlgorithm))
        {
            return new kgxoc((ArrayView<byte>)HKDF.Extract(new HashAlgorithmName(hashAlgorithm.ToString()), inputKeyMaterial.relkm.CoalesceToArray(), salt.IsEmpty ? null : salt.CoalesceToArray()));
        }

        // The fallback needs saltLength to build the all-zero default salt, and it rejects empty
        // input keying material.
        if (saltLength <= 0)
            throw new ArgumentOutOfRangeException(bg.ck(13366));
        if (inputKeyMaterial.relkm.IsEmpty)
            throw new ArgumentException(bg.ck(13350));

        // When no salt is given, a zero-filled buffer of saltLength bytes is rented. Rent can
        // return a larger, dirty array, so the view is cut to saltLength and the array is cleared.
        bool usedRentedBuffer = salt.IsEmpty;

        using (kudfu hmac = new kudfu(hashAlgorithm))
        {
            ArrayView<byte> keyBuffer = usedRentedBuffer ? ArrayViewArrayExtensions.Slice<byte>(ArrayPool<byte>.Shared.Rent(saltLength), 0, saltLength) : salt;
            if (usedRentedBuffer) Array.Clear(keyBuffer.Array, 0, saltLength);
            hmac.paeqs = klfpq.sqyvy;
            hmac.bivhf(keyBuffer.CoalesceToArray());

            byte[] result = hmac.ftxuz(inputKeyMaterial.relkm.CoalesceToArray());

            // The rented array goes back to the shared pool only after the HMAC key has been set
            // and the digest computed.
            if (usedRentedBuffer) ArrayPool<byte>.Shared.Return(keyBuffer.Array, false);

            return new kgxoc((ArrayView<byte>)result);
        }
    }

    /// <summary>
    /// Expands a pseudorandom key to a key of a specified length.
    /// </summary>
    /// <param name="pseudoRandomKey">a pseudorandom key of at least HashLen octets.</param>
    /// <param name="info">Optional context and application specific information (can be empty).</param>
    /// <param name="minimumKeyLength">The minimum length, in bytes, of the pseudorandom key.</param>
    /// <param name="outputLength">The expected length, in bytes, of the output key.</param>
    /// <param name="hashAlgorithm">Hash algorithm.</param>
    /// <returns>The expanded key.</returns>
    public static kfdfs uvtih(kgxoc pseudoRandomKey, ArrayView<byte> info, int minimumKeyLength, int outputLength, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm)
    {
        if (IsSupportedByFramework(hashAlgorithm))
            return new kfdfs((ArrayView<byte>)HKDF.Expand(new HashAlgorithmName(hashAlgorithm.ToString()), pseudoRandomKey.omjzw.CoalesceToArray(), outputLength, info.IsEmpty ? null : info.CoalesceToArray()));

        if (pseudoRandomKey.omjzw.IsEmpty)
            throw new ArgumentException(bg.ck(22048));

        if (outputLength <= 0)
            throw new ArgumentOutOfRangeException(bg.ck(13354));

        if (minimumKeyLength <= 0)
            throw new ArgumentOutOfRangeException(bg.ck(13535));

        // The pseudorandom key must be at least minimumKeyLength bytes.
        if (pseudoRandomKey.omjzw.Length < minimumKeyLength)
            throw new ArgumentException(bg.ck(22048));

        ArrayView<byte> infoBuffer = info.IsEmpty ? (ArrayView<byte>)jmxie.fooob : info;
        byte[] infoArray = infoBuffer.Array;
        int infoOffset = info.IsEmpty ? 0 : info.Offset;
        int infoLength = info.Count;

        // Each pass yields one hash output. For example, a 32-byte hash with outputLength 80 takes
        // 3 passes of 32 + 32 + 16 bytes.
        int bytesPerPass = kudfu.xyodn(hashAlgorithm).Value;

        // The counter is a single byte, so at most 255 blocks can be produced; for a 32-byte hash
        // that is 255 × 32 = 8160 bytes.
        int maxOutputLength = ltjbg(bytesPerPass);
        if (outputLength > maxOutputLength)
            throw new ArgumentOutOfRangeException(bg.ck(13354));

        var output = new byte[outputLength];
        byte[] lastT = jmxie.fooob;
        var oneByte = new byte[1];
        int outputPos = 0;

        using (kudfu hmac = new kudfu(hashAlgorithm))
        {
            hmac.paeqs = klfpq.sqyvy;
            hmac.bivhf(pseudoRandomKey.omjzw.CoalesceToArray());

            using (lhecm hmac2 = hmac.eqnbb())
            {
                int n = 1;
                // Each block is computed as T(n) = HMAC(PRK, T(n-1) | info | n). T(0) is empty,
                // and n starts at 1 and never exceeds 255 because of the length check above.
                while (outputPos < outputLength)
                {
                    hmac2.gimdd();
                    hmac2.cltej(lastT, 0, lastT.Length);
                    hmac2.cltej(infoArray, infoOffset, infoLength);
                    oneByte[0] = (byte)n;
                    hmac2.cltej(oneByte, 0, 1);

                    lastT = hmac2.vgfke();

                    // The last block is truncated to the bytes still needed.
                    int count = Math.Min(bytesPerPass, outputLength - outputPos);
                    Array.Copy(lastT, 0, output, outputPos, count);
                    outputPos += count;
                    n++;
                }
            }
        }

        return new kfdfs((ArrayView<byte>)output);
    }

    private static bool IsSupportedByFramework(Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm)
    {
        return hashAlgorithm != Rebex.Security.Cryptography.HashingAlgorithmId.MD4
            && hashAlgorithm != Rebex.Security.Cryptography.HashingAlgorithmId.SHA224;
    }

    public static int ltjbg(int hashLength)
    {
        return 255 * hashLength;
    }
}

}
