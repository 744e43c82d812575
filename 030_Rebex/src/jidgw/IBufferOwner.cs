/*
 * Contract for an object that exposes a bpixv buffer and a settable IsUpdating flag.
 */
using System;

namespace jidgw
{
    internal interface IBufferOwner
    {
        bpixv Buffer { get; }
        bool IsUpdating { get; set; }
    }
}
