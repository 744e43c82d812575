/*
 * Disposable object with a HashingAlgorithmId that takes inner plaintext through pqqnp, exposes
 * two lthtk values and produces another regov.
 */
using System;
using Rebex.Security.Cryptography;

namespace fenronix
{
    internal interface regov : IDisposable
    {
        lthtk ollun { get; }

        HashingAlgorithmId ydedt { get; }

        tdlpj smdwa { get; }

        void pqqnp(xmfen<byte> innerPlaintext);

        lthtk lpces { get; }

        regov tadua();
    }
}
