/*
 * Exposes a buffer of type bwgea plus a settable enabled flag.
 */
namespace TerminalInternals
{
    using System;

    internal interface IBufferOwner
    {
        bwgea Buffer { get; }

        bool IsEnabled { get; set; }

    }
}
