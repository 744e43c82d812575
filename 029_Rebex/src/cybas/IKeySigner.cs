/*
 * Declares signing and verifying with an explicitly chosen hash algorithm, plus disposal.
 */
namespace cybas;

using System;
using Rebex.Security.Cryptography;

internal interface IKeySigner : IDisposable
{
    bool Verify(igesu p0, aguqd p1, opxuh<byte> p2, HashingAlgorithmId p3);
    opxuh<byte> Sign(igesu p0, aguqd p1, HashingAlgorithmId p2);
}
