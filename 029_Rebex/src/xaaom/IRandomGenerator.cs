/*
 * Random source: GetBytes(count) for byte spans, NextUInt32 with an optional maxValue.
 */
using System;

namespace xaaom;

internal interface IRandomGenerator : IDisposable
{
    pwmph<byte> GetBytes(int count);

    uint NextUInt32();

    uint NextUInt32(uint maxValue);
}
