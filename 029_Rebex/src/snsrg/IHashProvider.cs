/*
 * Creates transcript hashes and hash algorithms from a cipher suite or a HashingAlgorithmId. It
 * also maps a suite to its hash id and reports whether a suite is supported.
 */
namespace snsrg
{
using System;

using Rebex.Security.Cryptography;
using Rebex.Net.Tls13;
using Rebex.Net.Internal;

internal interface IHashProvider : IDisposable
{
ITranscriptHash CreateTranscriptHash(StandardCipherSuite cipherSuite);

ITranscriptHash CreateTranscriptHash(HashingAlgorithmId algorithmId);

bool IsSupported(StandardCipherSuite cipherSuite);

HashingAlgorithm CreateHashAlgorithm(HashingAlgorithmId algorithmId);

HashingAlgorithmId GetHashAlgorithmId(StandardCipherSuite cipherSuite);
}
}
