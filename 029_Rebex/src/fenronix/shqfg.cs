/*
 * One method takes a signature and returns bool, the other returns bytes; both take a kgexi
 * status, an lthtk hash and a HashingAlgorithmId.
 */
using System;
using Rebex.Security.Cryptography;

namespace fenronix
{
    internal interface shqfg : IDisposable
    {
        bool ncsti(kgexi status, lthtk hash, xmfen<byte> signature, HashingAlgorithmId hashAlgId);

        xmfen<byte> elkmo(kgexi status, lthtk hash, HashingAlgorithmId hashAlgId);
    }
}
