/*
 * Signs a feyen hash with a qcpze key, or verifies a signature over it, using a given
 * HashingAlgorithmId.
 */
using System;
using Rebex.Security.Cryptography;
using Rebex;

namespace tomjb;

internal interface ISignatureService : IDisposable
{
    bool Verify(qcpze key, feyen hash, ecugd<byte> signature, HashingAlgorithmId hashAlgorithm);
    ecugd<byte> Sign(qcpze key, feyen hash, HashingAlgorithmId hashAlgorithm);
}
