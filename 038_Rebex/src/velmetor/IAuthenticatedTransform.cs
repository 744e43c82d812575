/*
 * Shared base for the authenticated encryptor and decryptor: an input block size, a nonce,
 * associated data, and a Transform that copies input slices into output slices.
 */
using System;

namespace velmetor
{
	internal interface IAuthenticatedTransform : IDisposable
	{
		int InputBlockSize { get; }

		void SetNonce(byte[] nonce);

		void AddAssociatedData(byte[] data);

		int Transform(byte[] input, int inputOffset, int count, byte[] output, int outputOffset);
	}
}
