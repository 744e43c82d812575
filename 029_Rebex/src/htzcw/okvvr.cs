/*
 * Flags enum of three bits; dkolm is 0, and xzewo | ibasz gives 5.
 */
namespace htzcw
{
    using System;

    [System.Flags]
    internal enum okvvr
    {
        dkolm = 0,
        xzewo = 1 << 0,
        wdheo = 1 << 1,
        ibasz = 1 << 2,
    }
}
