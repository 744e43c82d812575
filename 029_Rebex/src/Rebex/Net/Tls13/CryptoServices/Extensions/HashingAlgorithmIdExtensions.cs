/*
 * Maps a hashing algorithm identifier to its digest size in bytes. It also gives out one cached,
 * zero-filled byte array of that length per identifier, created on the first request.
 */
using System;
using System.Collections.Concurrent;
using Rebex.Security.Cryptography;
using Rebex.Utils;

namespace Rebex.Net.Tls13.CryptoServices.Extensions;

internal static class HashingAlgorithmIdExtensions
{
    /// <summary>
    /// If two threads race, GetOrAdd may run the factory twice, but only one array is stored and
    /// returned to both.
    /// </summary>
    private static readonly ConcurrentDictionary<HashingAlgorithmId, ArrayView<byte>> _hashSizePlaceholders = new();
    private static readonly Func<HashingAlgorithmId, ArrayView<byte>> _cachedCreateHashSizePlaceholderArrayFunc;

    static HashingAlgorithmIdExtensions()
    {
        // Built once and reused by every GetOrAdd call. For example, a 32-byte digest size yields
        // a new byte[32] of zeros.
        _cachedCreateHashSizePlaceholderArrayFunc =
            hashAlgId => new byte[(int)GetHashSizeInBytes(hashAlgId)];
    }

    public static HashSizeInBytes GetHashSizeInBytes(this HashingAlgorithmId hashingAlgorithmId)
    {
        var inBytes = HashingAlgorithm.GetHashByteSize(hashingAlgorithmId).Value;

        return new HashSizeInBytes(inBytes);
    }

    public static ArrayView<byte> GetHashSizePlaceholder(this HashingAlgorithmId hashingAlgorithmId)
    {
        return _hashSizePlaceholders.GetOrAdd(hashingAlgorithmId, _cachedCreateHashSizePlaceholderArrayFunc);
    }
}
