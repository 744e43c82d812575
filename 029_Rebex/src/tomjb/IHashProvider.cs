/*
 * Creates transcript hashes and HashingAlgorithm instances from either a TLS 1.3 cipher suite or a
 * HashingAlgorithmId, and maps a suite to its hash id.
 */
using System;
using Rebex.Security.Cryptography;
using Rebex.Net.Tls13;

namespace tomjb;

internal interface IHashProvider : IDisposable
{
    ITranscriptHash CreateTranscript(StandardCipherSuite suite);
    ITranscriptHash CreateTranscript(HashingAlgorithmId algorithmId);
    bool IsSupported(StandardCipherSuite suite);
    HashingAlgorithm CreateHash(HashingAlgorithmId algorithmId);
    HashingAlgorithmId GetHashAlgorithm(StandardCipherSuite suite);
}
