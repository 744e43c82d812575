/*
 * Disposable producer of a koadp from a cgoct, a byte sequence and a HashingAlgorithmId.
 */
using System;
using Rebex.Security.Cryptography;

namespace juqbu
{
    interface bkeco :
        IDisposable
    {
        koadp qetmd(cgoct p0, zwdyg<byte> p1, HashingAlgorithmId p2);
    }
}
