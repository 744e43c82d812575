/*
 * Disposable factory turning a secret, context bytes and hash algorithm into a kgvlp.
 */
using System;

using Rebex.Security.Cryptography;

namespace njybm {
    internal interface IKeyDerivationFactory : IDisposable {
        kgvlp Create(nzqmz secret, uvyyl<byte> context, HashingAlgorithmId algorithm);
    }
}
