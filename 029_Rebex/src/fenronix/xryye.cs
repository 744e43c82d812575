/*
 * Maps a kgexi status, a signature and a HashingAlgorithmId to a yrqne.
 */
using System;
using Rebex.Security.Cryptography;

namespace fenronix
{
    internal interface xryye : IDisposable
    {
        yrqne prjqg(kgexi status, xmfen<byte> signature, HashingAlgorithmId hashAlgId);
    }
}
