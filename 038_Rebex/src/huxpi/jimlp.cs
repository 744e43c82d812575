/*
 * Flags enum of three bits, with yoren (0) as the empty set.
 */
namespace huxpi
{
    using System;

    [Flags]
    internal enum jimlp
    {
        yoren = 0,
        zahcl = 1,
        qdxlb = 2,
        fugor = 4,
    }
}
