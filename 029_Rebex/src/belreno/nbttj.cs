/*
 * Disposable; wyzet gives an orgxl from a bxdji key, the data to sign and a hash algorithm id.
 */
using System;
using Rebex.Security.Cryptography;

namespace belreno
{
    interface nbttj : IDisposable
    {
        orgxl wyzet(bxdji signKey, mtyfy<byte> dataToSign, HashingAlgorithmId signHashAlgorithmId);
    }
}
