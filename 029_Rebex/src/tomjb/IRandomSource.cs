/*
 * Disposable random source giving byte buffers of a set count and unsigned 32-bit values,
 * optionally bounded by maxValue.
 */
using System;
using Rebex;

namespace tomjb;

internal interface IRandomSource : IDisposable
{
    ecugd<byte> GetBytes(int count);
    uint NextUInt32();
    uint NextUInt32(uint maxValue);
}
