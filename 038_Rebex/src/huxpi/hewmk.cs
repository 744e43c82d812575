/*
 * Flags enum in which hrzap (0) means none and xsrwz ORs all five bits.
 */
using System;

namespace huxpi
{
    [Flags]
    internal enum hewmk
    {
        hrzap = 0,
        ctuof = 1,
        azvml = 2,
        xejqq = 4,
        tpzfd = 8,
        bhtzo = 16,
        xsrwz = ctuof | azvml | xejqq | tpzfd | bhtzo,
    }
}
