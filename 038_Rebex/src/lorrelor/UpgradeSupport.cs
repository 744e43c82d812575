/*
 * Bit flags for upgrade support; None is zero and the others combine as distinct bits.
 */
using System;

namespace lorrelor
{
    [Flags]
    internal enum UpgradeSupport
    {
        None = 0,

        IndicationUpgrade = 1,

        PctTlsUpgrade = 2,

        ConnectionUpgrade = 4,
    }
}
