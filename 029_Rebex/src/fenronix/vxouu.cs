/*
 * Same shape as shqfg: a bool method taking a signature and a byte-returning method, both over
 * kgexi, lthtk and HashingAlgorithmId.
 */
using System;
using Rebex.Security.Cryptography;

namespace fenronix
{
    internal interface vxouu : IDisposable
    {
        bool fwxfx(kgexi status, lthtk hash, xmfen<byte> signature, HashingAlgorithmId hashAlgId);

        xmfen<byte> qjyur(kgexi status, lthtk hash, HashingAlgorithmId hashAlgId);
    }
}
