/*
 * Compute and Verify take the same key, transcript and hash algorithm; Verify also takes the
 * expected bytes and returns a bool.
 */
using System;
using Rebex.Security.Cryptography;

namespace xaaom;

internal interface IFinishedMessageProvider : IDisposable
{
    bool Verify(kwcng key, dpeac transcript, pwmph<byte> expected, HashingAlgorithmId hashAlgorithm);

    pwmph<byte> Compute(kwcng key, dpeac transcript, HashingAlgorithmId hashAlgorithm);
}
