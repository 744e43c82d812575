/*
 * A disposable AEAD operation that takes nonce, input, output, associated data and tag buffers and
 * returns an int.
 */
using System;

namespace bovsh
{
	internal interface IAeadTransform : IDisposable
	{
		int Process(uswnm<byte> nonce, uswnm<byte> input, uswnm<byte> output, uswnm<byte> associatedData, uswnm<byte> tag);
	}
}
