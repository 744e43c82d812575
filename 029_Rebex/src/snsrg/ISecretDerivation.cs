/*
 * Derives an isggc from a secret, context bytes and a hash algorithm.
 */
namespace snsrg
{
    using System;

    using Rebex.Security.Cryptography;

    internal interface ISecretDerivation : IDisposable
    {
        isggc Derive(eiykf secret, ookce<byte> context, HashingAlgorithmId hashAlgorithm);
    }
}
