/*
 * Supplies random bytes and unsigned 32-bit numbers, optionally bounded by a maximum.
 */
using System;

namespace Rebex.Net.Internal
{
	internal interface IRandomSource : IDisposable
	{
		BufferSpan<byte> GetBytes(int count);
		uint NextUInt32();
		uint NextUInt32(uint maxValue);
	}
}
