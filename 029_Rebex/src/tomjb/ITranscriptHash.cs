/*
 * Running hash over handshake transcript bytes: Update feeds bytes in, Clone yields a separate
 * ITranscriptHash, and CurrentHash and EmptyHash are feyen values.
 */
using System;
using Rebex.Security.Cryptography;
using Rebex;

namespace tomjb;

internal interface ITranscriptHash : IDisposable
{
    feyen CurrentHash { get; }
    HashingAlgorithmId AlgorithmId { get; }
    wtnyk Algorithm { get; }
    void Update(ecugd<byte> data);
    feyen EmptyHash { get; }
    ITranscriptHash Clone();
}
