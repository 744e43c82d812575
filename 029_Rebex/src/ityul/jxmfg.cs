/*
 * Disposable. pimhw takes a length and returns bytes, and jltir and qsbrh return uint values.
 */
namespace ityul
{
    using System;

    internal interface jxmfg : IDisposable
    {
        pwext<byte> pimhw(int length);
        uint jltir();
        uint qsbrh(uint value);
    }
}
