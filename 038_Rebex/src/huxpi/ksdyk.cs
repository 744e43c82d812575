/*
 * Disposable contract with one call that takes five zrluy<byte> values and returns an int.
 */
using System;

namespace huxpi
{
    internal interface ksdyk : IDisposable
    {
        int clooj(zrluy<byte> p0, zrluy<byte> p1, zrluy<byte> p2, zrluy<byte> p3, zrluy<byte> p4);
    }
}
