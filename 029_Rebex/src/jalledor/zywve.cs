/*
 * Extends odlap and IDisposable with two uohvm-returning methods that differ only by a trailing
 * mafvg argument.
 */
using System;

#pragma warning disable 1591

namespace jalledor
{
    internal interface zywve : odlap, IDisposable
    {
        #region methods

        uohvm xwbpj(khjya p0, pfkrk p1, mafvg p2);

        uohvm tmcdg(khjya p0, pfkrk p1);

        #endregion
    }
}
