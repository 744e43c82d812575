using System;
using Rebex;

namespace Rebex.Security.Cryptography;

using Rebex.Security.Cryptography.Internal;

/// <summary>
/// Implements BLAKE2b-512 hash algorithm.
/// </summary>
/// <seealso cref="Blake2b" />
public sealed class Blake2b512 : Blake2b
{
    /// <summary>
    /// Every use subtracts one: 65 − 1 = 64 bytes, which matches base(64).
    /// </summary>
    const int hashLenPlusOne = 65;

    /// <summary>
    /// Initializes a new instance of the <see cref="Blake2b512" /> class.
    /// </summary>
    /// <param name="key">The private secret key. Could be <c>null</c>. Maximum length is 64 bytes.</param>
    /// <exception cref="ArgumentException">
    /// <paramref name="key" /> must have a valid length or must be <c>null</c>.
    /// </exception>
    public Blake2b512(byte[] key) : base(64, key)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="Blake2b512" /> class without private secret key.
    /// </summary>
    public Blake2b512() : this(Blake2bCore.EmptyKey)
    {
    }

    /// <summary>
    /// Computes the Blake2b-512 of the given input.
    /// </summary>
    /// <param name="key">The key. Could be <c>null</c>.</param>
    /// <param name="source">The source bytes to hash.</param>
    /// <returns>
    /// The hash value.
    /// </returns>
    /// <exception cref="ArgumentException"><paramref name="key"/> must have a valid length or must be null.</exception>
    public static byte[] HashData(byte[] key, byte[] source)
    {
        var hash = new byte[hashLenPlusOne - 1];

        // A null key hashes unkeyed, as in the constructors.
        var nonNullKey = key ?? Blake2bCore.EmptyKey;
        Blake2bCore.HashData(source, nonNullKey, hash);
        return hash;
    }

    /// <summary>
    /// Computes the Blake2b-512 of the given source.
    /// </summary>
    /// <param name="key">The secret key to house in algorithm or default.</param>
    /// <param name="source">The source as ArraySegment to hash.</param>
    /// <returns>
    /// The hash segment holding the bytes of the hash.
    /// </returns>
    /// <exception cref="ArgumentException"><paramref name="key"/> must have a valid length or must be null.</exception>
    public static byte[] HashData(ArraySegment<byte> key, ArraySegment<byte> source)
    {
        // A default key segment hashes unkeyed.
        var hash = new byte[hashLenPlusOne - 1];

        Blake2bCore.HashData(source, key, hash);

        return hash;
    }

    /// <summary>
    /// Computes the Blake2b-512 of the given source.
    /// </summary>
    /// <param name="key">The secret key to house in algorithm or default.</param>
    /// <param name="source">The source as ArraySegment to hash.</param>
    /// <param name="destination">The destination to write to.</param>
    /// <exception cref="ArgumentException"><paramref name="destination"/> parameter must be at least 64 bytes long.</exception>
    /// <returns>
    /// The hash bytes count that was hashed (64).
    /// </returns>
    public static int HashData(ArraySegment<byte> key, ArraySegment<byte> source, ArraySegment<byte> destination)
    {
        const int bytesCount = hashLenPlusOne - 1;

        // A longer destination is allowed. Only its first 64 bytes are written, and 64 is returned
        // rather than destination.Count.
        if (destination.Count < bytesCount)
        {
            throw new ArgumentException(
                $"The 'destination' array segment must be at least {bytesCount} bytes long. Current size is {destination.Count}.", nameof(destination));
        }

        // Slice is relative to the segment's offset, so the hash starts at destination.Offset in
        // the underlying array.
        Blake2bCore.HashData(source, key, destination.Slice(0, bytesCount));
        
        return bytesCount;
    }
}
