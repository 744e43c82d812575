/*
 * Combines allocating a byte buffer by size with reading and advancing uint values, and is
 * disposable.
 */
using System;
using Rebex.Net.Tls13.CryptoData;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using yyd;
namespace qbmws
{
	internal interface IByteBufferProvider : global::System.IDisposable
	{
		pqotd<byte> Allocate(int size);
		uint GetCurrentValue();
		uint GetNextValue(uint value);
	}
}
