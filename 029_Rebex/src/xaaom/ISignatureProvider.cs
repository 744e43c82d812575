/*
 * CreateSignature signs data with a key and HashingAlgorithmId, returning a ujtqf.
 */
using System;
using Rebex.Security.Cryptography;

namespace xaaom;

internal interface ISignatureProvider : IDisposable
{
    ujtqf CreateSignature(kwcng key, pwmph<byte> data, HashingAlgorithmId hashAlgorithm);
}
