/*
 * Gets a hashing algorithm's digest size in bytes by passing its algorithm identifier to the
 * identifier-based size lookup, and rejects a null algorithm.
 */
using System;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Tls13.CryptoServices.Extensions;

internal static class HashingAlgorithmExtensions
{
    public static HashSizeInBytes GetHashSizeInBytes(this HashingAlgorithm hashingAlgorithm)
    {
        #region Contracts

        if (hashingAlgorithm == null)
            throw new ArgumentNullException(nameof(hashingAlgorithm));

        #endregion Contracts

        return hashingAlgorithm.Algorithm.GetHashSizeInBytes();
    }
}
