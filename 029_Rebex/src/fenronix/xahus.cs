/*
 * Flags in which ehhnu (48) includes zuasy's bit 16 and nxhyp (768) includes ikmdq's bit 256; no
 * member is zero.
 */
using System;

namespace fenronix
{
    [Flags]
    internal enum xahus
    {
        cgevx = 1,
        hnbqx = 2,
        zuasy = 16,
        ehhnu = 48,
        ikmdq = 256,
        nxhyp = 768,
    }
}
