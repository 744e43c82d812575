/*
 * Disposable cipher step with a key and an IV; Transform reads input at one offset, writes output
 * at another and returns an int.
 */
using System;

// ReSharper disable once CheckNamespace
namespace tjfzh
{
	internal interface ICipherTransform : IDisposable
	{
		int InputBlockSize { get; }
		void SetKey(byte[] key);

		void SetIV(byte[] iv);
		int Transform(byte[] input, int inputOffset, int count, byte[] output, int outputOffset);
	}
}
