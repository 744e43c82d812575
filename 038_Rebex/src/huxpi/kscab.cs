/*
 * Flags enum in which almjn (3) equals ebsjy | nebwk, so it has both bits set.
 */
using System;

namespace huxpi
{
    [Flags]
    internal enum kscab
    {
        ebsjy = 1,
        nebwk = 2,
        almjn = 3,
    }
}
