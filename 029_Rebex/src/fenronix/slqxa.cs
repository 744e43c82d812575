/*
 * Disposable contract with a parameterless bool check and a bool check over a byte buffer.
 */
using System;

namespace fenronix
{
    internal interface slqxa : IDisposable
    {
        bool rpufv();

        bool aotrx(xmfen<byte> buffer);
    }
}
