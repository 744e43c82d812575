/*
 * Maps TLS cipher suites and hash IDs to algorithm objects, and IsSupported lets callers test a
 * suite first.
 */
namespace cybas;

using System;
using Rebex.Net.Tls13;
using Rebex.Security.Cryptography;

internal interface ICipherSuiteProvider : IDisposable
{
    alktl CreateForSuite(StandardCipherSuite p0);
    alktl CreateForHash(HashingAlgorithmId p0);
    bool IsSupported(StandardCipherSuite p0);
    HashingAlgorithm CreateHashAlgorithm(HashingAlgorithmId p0);
    HashingAlgorithmId GetHashAlgorithmId(StandardCipherSuite p0);
}
