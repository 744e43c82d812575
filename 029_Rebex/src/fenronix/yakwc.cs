/*
 * Disposable contract that accepts an oftnh packet and makes one from byte data.
 */
using System;

namespace fenronix
{
    internal interface yakwc : IDisposable
    {
        void mugpw(oftnh packet);

        oftnh sbily(xmfen<byte> data);
    }
}
