/*
 * A disposable block transform that is given a key and an IV before blocks are passed through
 * TransformBlock.
 */
using System;

namespace bovsh
{
	internal interface IBlockTransform : IDisposable
	{
		int InputBlockSize { get; }

		void SetKey(byte[] key);

		void SetIV(byte[] iv);

		int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset);
	}
}
