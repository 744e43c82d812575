/*
 * Processes a shared secret with KeyDerivationParameters, returning a kgexi and an output buffer
 * that may be null.
 */
using System;
using Rebex.Security.Cryptography;

namespace fenronix
{
    internal interface wtfbv : IDisposable
    {
        kgexi sjdzr(xmfen<byte> sharedSecret, KeyDerivationParameters parameters, out xmfen<byte>? calculated);
    }
}
