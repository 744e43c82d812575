/*
 * Disposable. hwdhu checks a jcyrh signature over hashed bytes for a key and hash algorithm and
 * returns a bool, and bsslf produces byte output from a key and a hash.
 */
using System;
using Rebex.Security.Cryptography;

namespace belreno
{
    interface fhzbh : IDisposable
    {
        bool hwdhu(bxdji signKey, jcyrh signature, mtyfy<byte> hashedData, HashingAlgorithmId signHashAlgorithmId);

        mtyfy<byte> bsslf(bxdji signKey, jcyrh hash, HashingAlgorithmId hashAlgorithmId);
    }
}
