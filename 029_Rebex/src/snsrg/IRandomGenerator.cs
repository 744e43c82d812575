/*
 * Random source that returns byte buffers of a given length and unsigned 32-bit values, with or
 * without an upper bound.
 */
namespace snsrg
{
using System;

internal interface IRandomGenerator : IDisposable
{
ookce<byte> GetBytes(int count);

uint NextUInt32();

uint NextUInt32(uint maxValue);
}
}
