/*
 * Disposable provider of byte buffers of a requested length and of uint values, one of them taking
 * a range.
 */
using System;

namespace fenronix
{
    internal interface mrqmu : IDisposable
    {
        xmfen<byte> konti(int numberOfBytes);

        uint vvmpk();

        uint nkjqg(uint range);
    }
}
