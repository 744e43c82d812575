/*
 * Disposable source of random bytes and uint values, optionally limited by maxValue.
 */
using Rebex;
using System;

namespace cwyxj
{
    internal interface IRandomSource : IDisposable
  {
    hqvqx<byte> GetBytes(int count);

    uint NextUInt32();

    uint NextUInt32(uint maxValue);
  }
}
