/*
 * Adds two methods taking a krsmr direction, one of them also a TimeSpan timeout.
 */
using System;

namespace fenronix
{
    internal interface qdwij : axezo, nqsel, IDisposable, iljnr
    {
        taqgv<int> girul(krsmr direction);

        taqgv<int> cvbnw(krsmr direction, TimeSpan timeout);
    }
}
