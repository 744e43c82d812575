/*
 * Common view of record protection: cipher, state snapshot, key and IV bytes.
 */
using System;

using xaaom;

namespace xaaom
{
	internal interface IRecordProtection : IDisposable
	{
		zubfs Cipher { get; }

		pepks GetState();

		pwmph<byte> Key { get; }

		pwmph<byte> Iv { get; }
	}
}
