/*
 * Disposable key operations over an xmdmo key and an ssubm algorithm. jtktn returns a bool for a
 * given signature and qhcxz returns bytes, and both take a HashingAlgorithmId.
 */
using System;
using Rebex.Security.Cryptography;

namespace ityul
{
    internal interface eevla : IDisposable
    {
        bool jtktn(xmdmo key, ssubm algorithm, pwext<byte> signature, HashingAlgorithmId hashAlgorithm);
        pwext<byte> qhcxz(xmdmo key, ssubm algorithm, HashingAlgorithmId hashAlgorithm);
    }
}
