/*
 * Supplies random bytes of a requested count and unsigned 32-bit values, optionally bounded by
 * maxValue.
 */
using System;

using Rebex.Net.Tls13;

namespace gnyis;

interface IRandomSource : IDisposable
{
	vesos<byte> GetBytes(int count);
	uint NextUInt32();
	uint NextUInt32(uint maxValue);
}
