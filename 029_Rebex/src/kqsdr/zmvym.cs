/*
 * A disposable contract whose one method turns byte input and KeyDerivationParameters into a
 * kyikq.
 */
using Rebex.Security.Cryptography;
using System;

namespace kqsdr
{
    internal interface zmvym : IDisposable
    {
        kyikq
            iofhp(fuitu<byte> input,
                  KeyDerivationParameters parameters);
    }
}
