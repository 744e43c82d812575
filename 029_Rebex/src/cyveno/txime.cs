/*
 * Disposable interface in which gtgac takes an int and returns vscng<byte>, and dhzqt and cbnuy
 * return uint.
 */
using System;

namespace cyveno
{
    internal interface txime : IDisposable
    {
        #region Dependencies

        vscng<byte> gtgac(int p0);
        uint dhzqt();
        uint cbnuy(uint p0);
        #endregion

    }
}
