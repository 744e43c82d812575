/*
 * Declares state and mode enumerations, a combinable flag set, and an interface that resolves a
 * string path within a context using options.
 */
using System;

namespace telretro
{
    enum TriState
    {
        First,
        Second,
        Third,
    }

    interface IItemResolver
    {
        spweh Resolve(nonnk context, string path, tutfm options);
    }

    enum BinaryChoice
    {
        Off,
        On,
    }

    /// <summary>
    /// Each member is a distinct bit, so values combine with bitwise OR, and None means no bits
    /// set.
    /// </summary>
    [Flags]
    enum ItemFlags
    {
        None = 0,
        Flag1 = 1,
        Flag2 = 2,
        Flag4 = 4,
        Flag8 = 8,
        Flag16 = 16,
    }

    enum QuadState
    {
        State0,
        State1,
        State2,
        State3,
    }

    enum QuadMode
    {
        Mode0,
        Mode1,
        Mode2,
        Mode3,
    }
}
