/*
 * Disposable contract: one method returns a byte sequence, the other checks one, each given a
 * HashingAlgorithmId.
 */
using System;
using Rebex.Security.Cryptography;

#pragma warning disable 1591

namespace jalledor
{
    internal interface zbamy : IDisposable
    {
        bool vyzcl(wcent p0, jvbvj p1, izxdm<byte> p2, HashingAlgorithmId p3);

        izxdm<byte> qdsts(wcent p0, jvbvj p1, HashingAlgorithmId p2);
   }

}
