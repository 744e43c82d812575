/*
 * Disposable contract with InputBlockSize: indqg takes a key, sdzww an iv, and rxgef maps an input
 * range to an output offset.
 */
using System;

namespace egurq;

internal interface iabeg : IDisposable
{
	int InputBlockSize { get; }

	void indqg(byte[] key);

	void sdzww(byte[] iv);

	int rxgef(byte[] input, int inputOffset, int count, byte[] output, int outputOffset);
}
